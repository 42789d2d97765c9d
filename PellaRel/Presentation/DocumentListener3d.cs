namespace PellaRel.Presentation
{
	using Talvato;

	/// <summary>
	/// Creates the native listener, points its two engine entries at Module1.OnAddEntity and
	/// Module1.ReleaseDocumentListener, and registers it with the engine.
	/// </summary>
	public class DocumentListener3d : PellaRel.Platform.Core.DocumentListenerWrapper
	{
		public unsafe DocumentListener3d()
		{
			AcDocumentListener3d* pImpl = (AcDocumentListener3d*)Module1.@new((uint)sizeof(AcDocumentListener3d));
			ADocumentListener* pBase = (ADocumentListener*)pImpl;
			pBase->OnAddEntity = &Module1.OnAddEntity;
			pBase->Release = &Module1.ReleaseDocumentListener;
			Module1.AddListener(pImpl);
			this.SetImpl(pImpl);
		}
	}

}
