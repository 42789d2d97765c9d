internal partial class Module1
{
	/// <summary>
	/// Passes the pointer from CreateEntityFactory straight through, with no null check; the two
	/// methods below do the same with their own getters.
	/// </summary>
	internal unsafe static Talvato.AdEntityFactory* CreateAdEntityFactory()
	{
		Talvato.AdEntityFactory* result = CreateEntityFactory();
		return result;
	}

	internal unsafe static Talvato.AScriptContentManager* CreateScriptContentManager()
	{
		Talvato.AScriptContentManager* result = GetScriptContentManager();
		return result;
	}

	internal unsafe static Talvato.AScriptEngineManager* CreateScriptEngineManager()
	{
		Talvato.AScriptEngineManager* result = GetScriptEngineManager();
		return result;
	}
}
