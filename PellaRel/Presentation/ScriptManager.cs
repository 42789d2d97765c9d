/*
 * Declares a class with only a parameterless constructor and no state.
 */
namespace PellaRel.Presentation
{
	public class ScriptManager
	{
		public ScriptManager()
		{
		}
	}

}
