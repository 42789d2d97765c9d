/*
 * Handles native document-listener callbacks: forwards added entity nodes to the active document
 * and releases listeners.
 */
using Talvato;
using PellaRel.Presentation;

unsafe partial class Module1 : NativeModule
{
    internal static void OnAddEntity(ADocumentListener* p, AcDocument3d* pDocument, AcEntityNode* pNode)
    {
        Document3d lDocument = Application.GetActiveDocument();
        // Nodes added to any document but the active one are ignored.
        if (lDocument.GetImpl() == pDocument)
        {
            var lNewNode = new EntityNode(pNode);
            lDocument.AddEntityNode(lNewNode);
            lDocument.EntityListener.OnAddEntity(lNewNode);
        }
    }

    internal static void ReleaseDocumentListener(ADocumentListener* p)
    {
        RemoveListener((AcDocumentListener3d*)p);
    }
}
