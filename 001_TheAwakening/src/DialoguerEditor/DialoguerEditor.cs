/*
 * Declares the dialogue editor's option enums: wait units, phase kinds, variable scope and type,
 * and separate operator sets for assigning to and comparing variables.
 */
namespace DialoguerEditor 
{
	public enum DialogueEditorWaitTypes
	{
		Seconds,
		Frames,
		Continue
	}
	
	public enum DialogueEditorPhaseTypes
	{
		EmptyPhase,
		EventPhase,
		ChallengePhase,
		SpawnPhase,
		EndPhase,
		ProduceDrop,
		DealDamage
	}
	
	public enum VariableEditorScopes
	{
		Global,
		Local
	}
	
	public enum VariableEditorTypes
	{
		Boolean,
		Float,
		String
	}
	
	public enum VariableEditorSetEquation
	{
		Equals,
		Add,
		Subtract,
		Multiply,
		Divide,
		Toggle
	}
	
	public enum VariableEditorGetEquation
	{
		Equals,
		NotEquals,
		GreaterThan,
		LessThan,
		EqualOrGreaterThan,
		EqualOrLessThan
	}
}
