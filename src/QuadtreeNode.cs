using System.Collections.Generic;
using FixedMath;

/// <summary>
/// Square node of QuadTree: Size wide from Position. A leaf has no children and holds bodies.
/// </summary>
public class QuadtreeNode<T> where T : DBody
{
    public QuadtreeNode<T>[] children = new QuadtreeNode<T>[4];
    public QuadtreeNode<T> parent;
    private readonly int size;
    private readonly Vector2F position;
    private readonly List<T> objects = new List<T>();

    public QuadtreeNode(int size, Vector2F position, QuadtreeNode<T> parent)
    {
        this.size = size;
        this.position = position;
        this.parent = parent;
    }

    public int Size { get { return size; } }

    public Vector2F Position { get { return position; } }

    public Vector2F Center { get { return position + new Vector2F(Fix32.Half * size); } }

    public List<T> Objects { get { return objects; } }

    public bool IsLeaf()
    {
        return children[0] == null;
    }

    public bool IsEmpty()
    {
        return objects.Count == 0;
    }

    public void AddObject(T value)
    {
        objects.Add(value);
    }

    public bool Remove(T value)
    {
        return objects.Remove(value);
    }

    /// <summary>
    /// Whether the collider's bounding box overlaps this node's square.
    /// </summary>
    public bool Intersects(DCollider collider)
    {
        DBoxCollider box = collider.GetContainer();
        Vector2F max = position + new Vector2F((Fix32)size);
        return box.Min.x <= max.x && box.Max.x >= position.x && box.Min.y <= max.y && box.Max.y >= position.y;
    }

    /// <summary>
    /// Tests every pair held here whose layers meet, keyed by the pair.
    /// </summary>
    public void GetCollisions(Dictionary<int, Manifold> collisionSet)
    {
        for (int i = 0; i < objects.Count; i++)
        {
            for (int j = i + 1; j < objects.Count; j++)
            {
                T a = objects[i];
                T b = objects[j];
                Manifold man;
                if ((a.IsCollideOrTrigger(b.layer) || b.IsCollideOrTrigger(a.layer)) && a.Collider.Intersects(b.Collider, out man))
                {
                    collisionSet[man.GetHashCode()] = man;
                }
            }
        }
    }
}
