internal partial class Module1
{
	/// <summary>
	/// Each Create method passes the engine pointer straight through; no handle takes it here, so
	/// the caller decides who owns and frees it.
	/// </summary>
	internal unsafe static Talvato.AdEntityFactory* CreateAdEntityFactory()
	{
		return CreateEntityFactory();
	}

	internal unsafe static Talvato.AScriptContentManager* CreateScriptContentManager()
	{
		return GetScriptContentManager();
	}

	internal unsafe static Talvato.AScriptEngineManager* CreateScriptEngineManager()
	{
		return GetScriptEngineManager();
	}
}
