// Plays the engine through the stand-in's Host and calls each part of the library once.
using System;
using System.Collections.Generic;
using System.Linq;
using PellaRel.Platform.Core;
using PellaRel.Platform.Geometry;
using PellaRel.Presentation;
using Talvato;

internal static unsafe class Program
{
    /// <summary>
    /// Set as the document's EntityListener, it prints the engine id and name of each node that the
    /// add-entity callback delivers.
    /// </summary>
    private sealed class PrintingListener : EntityNodeListener
    {
        public override void OnAddEntity(EntityNode pNode) => Console.WriteLine($"listener: entity {pNode.GetId()} '{pNode.GetName()}' added");
    }

    /// <summary>
    /// Disposes the vector once it is formatted, so callers can pass a getter's fresh result, whose
    /// constructor allocated native storage.
    /// </summary>
    private static string Text(Vector3 v) { using (v) return $"({v.X}, {v.Y}, {v.Z})"; }

    private static string Text(ColorValue c) { using (c) return $"({c.R}, {c.G}, {c.B}, {c.A})"; }

    /// <summary>
    /// Plain native struct values; Host.CreateEntityNode and CreateBox copy them into the blocks
    /// they allocate.
    /// </summary>
    private static AMath.Vector3 V(double x, double y, double z) => new AMath.Vector3 { X = x, Y = y, Z = z };

    private static AMath.ColourValue C(float r, float g, float b, float a) => new AMath.ColourValue { R = r, G = g, B = b, A = a };

    private static void PrintLists(Document3d document)
    {
        // The engine ids come straight from the document's native IdList, so a change that never
        // reached the engine shows up as a difference between the two lists.
        Console.WriteLine($"  entities: [{string.Join(", ", document.GetAllEntityNodes().Select(n => n.GetId()))}], engine [{string.Join(", ", Host.GetEntityIds(document.GetImpl()))}]");
        Console.WriteLine($"  texts:    [{string.Join(", ", document.GetAllTextNodes().Select(n => n.GetId()))}], engine [{string.Join(", ", Host.GetTextIds(document.GetImpl()))}]");
    }

    private static void Main()
    {
        // A document and its view, made active.
        Document3d document = new Document3d(Host.CreateDocument()) { EntityListener = new PrintingListener() };
        View3d view = new View3d(Host.CreateView(), document);
        Application.SetActiveView(view);
        Console.WriteLine($"active view set: {Application.GetActiveView() == view}, active document: {Application.GetActiveDocument() == document}");

        // The Application registers with the engine, which adds two entities to the active document
        // and one to another.
        Application application = new Application();
        // Host.AddEntity appends the id to the native entity list, then calls OnAddEntity on every
        // registered listener.
        Host.AddEntity(document.GetImpl(), Host.CreateEntityNode(1, 100, "Base plate", C(0.8f, 0.8f, 0.8f, 1), C(0, 0, 0, 1), 1, V(1, 1, 1), V(0, 0, 0)));
        Host.AddEntity(document.GetImpl(), Host.CreateEntityNode(2, 200, "Bracket", C(1, 0.5f, 0, 1), C(0.2f, 0.2f, 0.2f, 0.5f), 2.5, V(2, 2, 0.5), V(0, 45, 90)));
        Document3d other = new Document3d(Host.CreateDocument());
        AcEntityNode* elsewhere = Host.CreateEntityNode(3, 300, "Elsewhere", C(0, 0, 1, 1), C(0, 0, 0, 1), 1, V(1, 1, 1), V(0, 0, 0));
        Host.AddEntity(other.GetImpl(), elsewhere);
        // The engine's list for this document holds only id 3.
        Console.WriteLine($"other document: {other.GetAllEntityNodes().Count} managed nodes, engine [{string.Join(", ", Host.GetEntityIds(other.GetImpl()))}]");

        // Each node's properties, and a user id after SetUserId.
        foreach (EntityNode node in document.GetAllEntityNodes())
        {
            // Scale is read through GetItemPosition; for the Bracket this traces to (2, 2, 0.5),
            // rotation (0, 45, 90) and width 2.5.
            Console.WriteLine($"node {node.GetId()} '{node.GetName()}': user id {node.UserId}, face {Text(node.GetFaceColor())}, edge {Text(node.GetEdgeColor())}, width {node.GetEdgeWith()}, scale {Text(node.GetScale())}, rotation {Text(node.GetRotation())}");
        }
        // FindEntityNode looks up by user id, so 200 finds the Bracket, whose engine id is 2.
        EntityNode bracket = document.FindEntityNode(200);
        // The new value is written into the native node's UserId, so the next GetUserId reads 201.
        bracket.SetUserId(201);
        Console.WriteLine($"after SetUserId(201): user id {bracket.GetUserId()}");

        // Both finds, once with a user id that no node has.
        Console.WriteLine($"FindEntityNode(100): {document.FindEntityNode(100).GetName()}, FindEntityNodeById(2): {document.FindEntityNodeById(2).GetName()}, FindEntityNodeById(9): {document.FindEntityNodeById(9)?.GetName() ?? "null"}");
        try
        {
            // This throws KeyNotFoundException instead of returning null, unlike
            // FindEntityNodeById(9) above.
            document.FindEntityNode(999);
        }
        catch (KeyNotFoundException e)
        {
            Console.WriteLine($"FindEntityNode(999): {e.GetType().Name}: {e.Message}");
        }

        // A text node.
        TextNode title = new TextNode(Host.CreateEntityNode(10, 0, "Title", C(0, 0, 0, 1), C(0, 0, 0, 1), 1, V(1, 1, 1), V(0, 0, 0)));
        // PrintLists below shows whether id 10 reached the engine's text list.
        document.AddTextNode(title);
        Console.WriteLine($"FindTextNode(10): {document.FindTextNode(10).GetName()}, FindTextNode(11): {document.FindTextNode(11)?.GetName() ?? "null"}");
        PrintLists(document);

        // Removals, each told to the engine.
        List<EntityNode> nodes = new List<EntityNode>(document.GetAllEntityNodes());
        // The engine's entity list goes from [1, 2] to [1].
        document.RemoveEntityNode(bracket);
        Console.WriteLine("after RemoveEntityNode(2):");
        PrintLists(document);
        document.RemoveTextNode(title);
        Console.WriteLine("after RemoveTextNode(10):");
        PrintLists(document);
        // The title is added again so that RemoveAllTextNodes has something to clear; afterwards
        // both engine lists have a count of 0.
        document.AddTextNode(title);
        document.RemoveAllEntityNodes();
        document.RemoveAllTextNodes();
        Console.WriteLine("after RemoveAllEntityNodes and RemoveAllTextNodes:");
        PrintLists(document);

        // The engine releases the listener; a later entity reaches no document.
        Host.ReleaseListeners();
        AcEntityNode* late = Host.CreateEntityNode(4, 400, "Late", C(1, 1, 1, 1), C(0, 0, 0, 1), 1, V(1, 1, 1), V(0, 0, 0));
        // The engine still appends id 4 to the native list, and the count below shows whether any
        // listener still delivered the entity.
        Host.AddEntity(document.GetImpl(), late);
        Console.WriteLine($"after the engine released the listener: {document.GetAllEntityNodes().Count} managed nodes");

        // Vectors, a colour, a box and a line.
        Vector3 start = Vector3.Create(0, 0, 0);
        Vector3 end = new Vector3(3, 4, 0);
        // Changing Z after construction turns (3, 4, 0) into (3, 4, 5).
        end.Z = 5;
        using (Vector2 v2 = Vector2.Create(1.5, -2))
        {
            Console.WriteLine($"Vector2 ({v2.X}, {v2.Y}), Vector3 {Text(Vector3.Create(end.X, end.Y, end.Z))}, ColorValue {Text(new ColorValue(0.1, 0.2, 0.3, 1))}");
        }
        using (ABBox box = new ABBox(Host.CreateBox(V(-1, -2, -3), V(4, 5, 6))))
        {
            // The box was built with minimum (-1, -2, -3) and maximum (4, 5, 6).
            Console.WriteLine($"box minimum {Text(box.GetMinimum())}, maximum {Text(box.GetMaximum())}");
        }
        using (TopoShape line = TopoTools.MakeLine(start, end))
        {
            ATopoShape* shape = line.GetPointer();
            // These are the raw Start and End fields of the native shape, which holds copies of
            // both points, so (0, 0, 0) to (3, 4, 5) is expected.
            Console.WriteLine($"line from ({shape->Start.X}, {shape->Start.Y}, {shape->Start.Z}) to ({shape->End.X}, {shape->End.Y}, {shape->End.Z})");
        }

        // Release what was made; a second Dispose does nothing.
        start.Dispose();
        end.Dispose();
        // Uses the snapshot taken before the removals, so the Bracket and the Base plate wrappers
        // are both disposed.
        nodes.ForEach(n => n.Dispose());
        title.Dispose();
        // These two nodes were never wrapped, so they are freed directly; each name sits in the
        // same block as its node, so one delete frees both.
        NativeModule.delete(elsewhere);
        NativeModule.delete(late);
        // The active view is cleared before the view itself is disposed below.
        Application.SetActiveView(null);
        foreach (IDisposable owner in new IDisposable[] { application, view, document, other, application })
        {
            owner.Dispose();
        }
        Console.WriteLine("released");
    }
}
