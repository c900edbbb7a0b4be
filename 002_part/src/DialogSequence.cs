/// <summary>
/// Steps of the store dialog in PlaystationEventListener; Stop comes first, so a listener whose
/// store is off does nothing.
/// </summary>
public enum DialogSequence
{
	Stop,
	Start,
	Ready,
	Action
}
