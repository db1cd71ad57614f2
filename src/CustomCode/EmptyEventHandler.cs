namespace CustomCode
{
	/// <summary>
	/// A void method with no parameters, used when binding events.
	/// </summary>
	
	public delegate void EmptyEventHandler ();
}
