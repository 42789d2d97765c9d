namespace PellaRel.Presentation
{
	using Talvato;

	/// <summary>
	/// A text node is an entity node of the engine; the document tracks it in its own list.
	/// </summary>
	public class TextNode : EntityNode
	{
		public unsafe TextNode(AcEntityNode *pNode) : base(pNode)
		{
		}
	}

}
