/// <summary>
/// Id of an FSMState; None (the field's default) means the state was not configured.
/// </summary>
public enum FSMStateId
{
    None = 0,
}
