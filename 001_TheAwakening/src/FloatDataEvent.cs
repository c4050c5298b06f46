/// <summary>
/// Event args that add a float value; the one-argument constructor leaves obj null.
/// </summary>
public class FloatDataEvent : DataEvent {
	public float value;
	public FloatDataEvent(float v) : base(null) {
		value = v;
	}

	public FloatDataEvent(float v, object o) : base(o) {
		value = v;
	}
}
