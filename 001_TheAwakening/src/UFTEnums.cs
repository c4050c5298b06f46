/// <summary>
/// Atlas sizes valued 128 to 4096, and texture interaction states.
/// </summary>
public enum UFTAtlasSize
{
	_128 = 128,
	_256 = 256,
	_512 = 512,
	_1024 = 1024,
	_2048 = 2048,
	_4096 = 4096
}

public enum UFTTextureState
{
	passive,
	onDrag,
	showBorder,
	invalidPosition
}
