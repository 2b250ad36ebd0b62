/*
 * Declares the operations for looking up error texts and loading or saving their mapping.
 */
namespace TextMapping
{
	public interface IErrorTextMappingService
	{
		string GetText(int id);
		void ReadConfig(string path);
		void WriteConfig(string path);
	}
}
