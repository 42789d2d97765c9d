/*
 * Tests Application, View3d, Document3d, EntityNode and TextNode against engine documents built by
 * Host. Each test's constructor wraps a new native document with a recording listener, puts it in
 * a view and makes that view active. Entities are added through Host.AddEntity on the native
 * document, and the tests check that they come back as EntityNode wrappers in the active document
 * and its listener. Text nodes are added through the managed document, and the tests check the
 * engine's id lists. Dispose releases the engine's listeners, clears the active view and then
 * disposes every wrapper the test holds.
 */
using System;
using System.Collections.Generic;
using PellaRel.Platform.Core;
using PellaRel.Presentation;
using Talvato;
using Xunit;

namespace PellaRel.Tests
{
    /// <summary>
    /// The active view and the engine's listener list are process-wide, so these tests share one
    /// collection and never run in parallel. Each starts with an active view on a fresh document and
    /// a registered Application.
    /// </summary>
    [Collection("Engine")]
    public unsafe class PresentationTests : IDisposable
    {
        /// <summary>
        /// Both colours use exact binary fractions, so their float channels compare equal to the
        /// doubles in the asserts.
        /// </summary>
        private static readonly AMath.ColourValue s_face = new AMath.ColourValue { R = 1, G = 0.5f, B = 0.25f, A = 1 };
        private static readonly AMath.ColourValue s_edge = new AMath.ColourValue { R = 0, G = 0, B = 1, A = 0.5f };

        /// <summary>
        /// Tests add entities to this native pointer directly, and the engine reports them to
        /// m_document.
        /// </summary>
        private readonly AcDocument3d* m_pDocument = Host.CreateDocument();
        private readonly Document3d m_document;
        private readonly View3d m_view;
        private readonly Application m_application = new Application();
        /// <summary>
        /// Keeps each node the document passes to its EntityListener, in order of arrival.
        /// </summary>
        private readonly RecordingListener m_listener = new RecordingListener();
        /// <summary>
        /// EntityNode wrappers that the document returns; Dispose frees them before the document
        /// itself.
        /// </summary>
        private readonly List<IDisposable> m_owned = new List<IDisposable>();

        private sealed class RecordingListener : EntityNodeListener
        {
            public readonly List<EntityNode> Received = new List<EntityNode>();

            public override void OnAddEntity(EntityNode pNode) => Received.Add(pNode);
        }

        public PresentationTests()
        {
            // The listener is set before the view is made active, so the first entity added
            // already reaches it.
            m_document = new Document3d(m_pDocument) { EntityListener = m_listener };
            m_view = new View3d(Host.CreateView(), m_document);
            // Only the active view's document receives engine entities, as
            // EntityAddedToAnotherDocument_IsIgnored shows.
            Application.SetActiveView(m_view);
        }

        public void Dispose()
        {
            // The listener list is process-wide, so it is released before anything else to keep
            // this test's listener out of the next test.
            Host.ReleaseListeners();
            Application.SetActiveView(null);
            m_owned.ForEach(o => o.Dispose());
            m_application.Dispose();
            m_view.Dispose();
            m_document.Dispose();
        }

        /// <summary>
        /// Every node gets the same colours, edge width 1.5, scale (2, 3, 4) and rotation (0, 90,
        /// 180); only the ids and the name differ.
        /// </summary>
        private static AcEntityNode* MakeNode(int id, int userId, string name = "node") =>
            Host.CreateEntityNode(id, userId, name, s_face, s_edge, 1.5,
                new AMath.Vector3 { X = 2, Y = 3, Z = 4 }, new AMath.Vector3 { X = 0, Y = 90, Z = 180 });

        /// <summary>
        /// Gives null if the document never received the node, because FindEntityNodeById returns
        /// null for an unknown id.
        /// </summary>
        private EntityNode AddEntity(int id, int userId, string name = "node")
        {
            Host.AddEntity(m_pDocument, MakeNode(id, userId, name));
            EntityNode node = m_document.FindEntityNodeById(id);
            m_owned.Add(node);
            return node;
        }

        [Fact]
        public void ActiveView_GivesItsDocument()
        {
            Assert.Same(m_view, Application.GetActiveView());
            Assert.Same(m_document, Application.GetActiveDocument());
        }

        [Fact]
        public void GetActiveDocument_WithNoActiveView_Throws()
        {
            Application.SetActiveView(null);
            // With no active view, GetActiveDocument throws NullReferenceException instead of
            // returning null.
            Assert.Throws<NullReferenceException>(() => Application.GetActiveDocument());
        }

        [Fact]
        public void EngineEntity_ReachesTheActiveDocumentAndItsListener()
        {
            AcEntityNode* pNode = MakeNode(7, 70);
            Host.AddEntity(m_pDocument, pNode);
            EntityNode node = Assert.Single(m_document.GetAllEntityNodes());
            m_owned.Add(node);
            // The wrapper holds the same native pointer, and the listener received this same
            // wrapper object.
            Assert.True(node.GetImpl() == pNode);
            Assert.Same(node, Assert.Single(m_listener.Received));
        }

        [Fact]
        public void EntityAddedToAnotherDocument_IsIgnored()
        {
            using Document3d other = new Document3d(Host.CreateDocument());
            AcEntityNode* pNode = MakeNode(8, 80);
            Host.AddEntity(other.GetImpl(), pNode);
            // The engine did record id 8 in the other document, yet neither document's wrappers
            // nor the listener saw it.
            Assert.Equal(new[] { 8 }, Host.GetEntityIds(other.GetImpl()));
            Assert.Empty(m_document.GetAllEntityNodes());
            Assert.Empty(other.GetAllEntityNodes());
            Assert.Empty(m_listener.Received);
            // No wrapper took ownership of the node, so the test frees it here.
            NativeModule.delete(pNode);
        }

        [Fact]
        public void ListenerReleasedByTheEngine_NoLongerReceivesEntities()
        {
            // After the engine releases its listeners, new entities reach no document, so the node
            // below stays unowned and is freed by hand.
            Host.ReleaseListeners();
            AcEntityNode* pNode = MakeNode(9, 90);
            Host.AddEntity(m_pDocument, pNode);
            Assert.Empty(m_document.GetAllEntityNodes());
            Assert.Empty(m_listener.Received);
            NativeModule.delete(pNode);
        }

        [Fact]
        public void EntityNode_ReadsAndWritesTheEngineNode()
        {
            EntityNode node = AddEntity(11, 110, "Pump housing");
            Assert.Equal((11, 110, "Pump housing"), (node.GetId(), node.UserId, node.GetName()));
            using ColorValue face = node.GetFaceColor();
            using ColorValue edge = node.GetEdgeColor();
            Assert.Equal((1.0, 0.5, 0.25, 1.0), (face.R, face.G, face.B, face.A));
            Assert.Equal((0.0, 0.0, 1.0, 0.5), (edge.R, edge.G, edge.B, edge.A));
            // The edge width is the Width of the node's style, 1.5 here.
            Assert.Equal(1.5, node.GetEdgeWith());
            using Vector3 scale = node.GetScale();
            using Vector3 rotation = node.GetRotation();
            Assert.Equal((2.0, 3.0, 4.0), (scale.X, scale.Y, scale.Z));
            Assert.Equal((0.0, 90.0, 180.0), (rotation.X, rotation.Y, rotation.Z));
            node.SetUserId(111);
            Assert.Equal(111, node.GetUserId());
            // SetUserId writes the UserId field of the native node.
            Assert.Equal(111, node.GetImpl()->UserId);
        }

        [Fact]
        public void FindEntityNode_MatchesUserIdAndThrows_FindById_MatchesEngineIdAndGivesNull()
        {
            // The ids are crossed: first has id 1 and user id 10, and second has id 10 and user id
            // 1, so a lookup by 10 tells the two searches apart.
            EntityNode first = AddEntity(1, 10);
            EntityNode second = AddEntity(10, 1);
            Assert.Same(first, m_document.FindEntityNode(10));
            Assert.Same(second, m_document.FindEntityNodeById(10));
            // A missing user id throws KeyNotFoundException, while a missing engine id below gives
            // null.
            Assert.Throws<KeyNotFoundException>(() => m_document.FindEntityNode(99));
            Assert.Null(m_document.FindEntityNodeById(99));
        }

        [Fact]
        public void RemovingEntityNodes_ChangesTheDocumentAndTheEngine()
        {
            EntityNode first = AddEntity(1, 10);
            EntityNode second = AddEntity(2, 20);
            EntityNode third = AddEntity(3, 30);
            // Removing the middle node keeps the order of the rest in both the managed list and
            // the engine's id list.
            m_document.RemoveEntityNode(second);
            Assert.Equal(new[] { first, third }, m_document.GetAllEntityNodes());
            Assert.Equal(new[] { 1, 3 }, Host.GetEntityIds(m_pDocument));
            m_document.RemoveAllEntityNodes();
            Assert.Empty(m_document.GetAllEntityNodes());
            Assert.Empty(Host.GetEntityIds(m_pDocument));
        }

        [Fact]
        public void TextNodes_AreTrackedByTheDocumentAndTheEngine()
        {
            using TextNode title = new TextNode(MakeNode(21, 0, "Title"));
            using TextNode note = new TextNode(MakeNode(22, 0, "Note"));
            using TextNode label = new TextNode(MakeNode(23, 0, "Label"));
            m_document.AddTextNode(title);
            m_document.AddTextNode(note);
            m_document.AddTextNode(label);
            // Title was added once, and AddRef must then return 3; this fixes the count that
            // construction and AddTextNode leave behind.
            Assert.Equal(3, title.AddRef());
            Assert.Equal(new[] { 21, 22, 23 }, Host.GetTextIds(m_pDocument));
            // Every text node has user id 0, so FindTextNode matches the engine id 22; an unknown
            // id gives null.
            Assert.Same(note, m_document.FindTextNode(22));
            Assert.Null(m_document.FindTextNode(99));
            m_document.RemoveTextNode(note);
            Assert.Equal(new[] { title, label }, m_document.GetAllTextNodes());
            Assert.Equal(new[] { 21, 23 }, Host.GetTextIds(m_pDocument));
            m_document.RemoveAllTextNodes();
            Assert.Empty(m_document.GetAllTextNodes());
            Assert.Empty(Host.GetTextIds(m_pDocument));
        }

        /// <summary>A second free of the same native memory would abort the test run.</summary>
        [Fact]
        public void Dispose_FreesTheNativeObjectOnce()
        {
            EntityNode node = new EntityNode(MakeNode(31, 0));
            Document3d document = new Document3d(Host.CreateDocument());
            View3d view = new View3d(Host.CreateView(), document);
            Application application = new Application();
            // The listeners are released before the Application is disposed, in the same order as
            // the class's Dispose.
            Host.ReleaseListeners();
            node.Dispose();
            document.Dispose();
            view.Dispose();
            application.Dispose();
            Assert.True(node.GetImpl() == null && document.GetImpl() == null && view.GetImpl() == null && application.GetImpl() == null);
            // Each object's pointer is now null, so these second calls must do nothing.
            node.Dispose();
            document.Dispose();
            view.Dispose();
            application.Dispose();
        }
    }
}
