namespace CommunicationElsterDeclarations
{
	/// <summary>
	/// The heating circuits a converter template can be bound to.
	/// </summary>
	public enum HeatingCircuit
	{
		HC1 = 1,
		HC2 = 2
	}
}
