using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 四叉树
/// </summary>
/// <typeparam name="T"></typeparam>
public class QuadTree<T> where T : DBody
{
    private QuadtreeNode<T> root;
    private int minSize;

    // Offset for the 4 quadrants, used in the loop Split below
    // to calculate the start position for each child quadrant
    private static readonly FixedMath.Vector2F[] OFFSET = new FixedMath.Vector2F[]{
        new FixedMath.Vector2F(0, 0), new FixedMath.Vector2F(0, 1),
        new FixedMath.Vector2F(1, 0), new FixedMath.Vector2F(1, 1) };

    public int Size
    {
        get
        {
            return (int)this.root.Size;
        }
    }
    public FixedMath.Vector2F Origin
    {
        get
        {
            return this.root.Position;
        }
    }
    /// <summary>
    /// constructs a new instance of the Quadtree class
    /// @param minSize The minimum size for a quadrant, which can then not be split further.
    /// @param maxSize The maximum size of a quadrant, which is the starting node of the tree.
    /// </summary>
    /// <param name="minSize"></param>
    /// <param name="maxSize"></param>
    public QuadTree(int minSize, int maxSize, FixedMath.Vector2F origin)
    {
        // Nodes at or below minSize take bodies directly, and larger ones keep splitting. With
        // maxSize 64 and minSize 8, sizes run 64, 32, 16, 8, so bodies sit three levels down.
        this.minSize = minSize;

        this.root = new QuadtreeNode<T>(maxSize, origin, null);
    }

    /// <summary>
    /// Inserts a new value into the quadtree by offering it to the root node.
    /// </summary>
    /// <param name="value"></param>
    public void Insert(T value)
    {
        if (value == null) return;

        Insert(this.root, value);
    }

    /// <summary>
    /// Removes a value from the quadtree by offering it to the root node.
    /// </summary>
    /// <param name="value"></param>
    public void Remove(T value)
    {
        if (value == null) return;

        Remove(this.root, value);
    }
    /// <summary>
    /// Finds all intersections between all possible value pair combinations in the tree.
    /// 这个方法，树状结构很浪费空间，暂时不用
    /// </summary>
    /// <param name="collisionSet"></param>
    public void FindCollisions(HashSet<Manifold> collisionSet, System.Collections.Generic.Dictionary<int, Manifold> triggers)
    {
    }
    /// <summary>
    /// Removes a value from the quadtree by recursively invoking this method
    /// until it reaches a leaf node where the object can be removed. If the 
    /// removal made the leaf node empty the node is collapsed into its parent.
    /// @param node The node to process, invokes children if intersection is found.
    /// @param value The value to remove from the tree/node, using the AABB in the collider.
    /// </summary>
    /// <param name="node"></param>
    /// <param name="value"></param>
    private void Remove(QuadtreeNode<T> node, T value)
    {
        if (node == null) return;
        // Descends only where the collider overlaps now. The collider must still cover the leaves
        // it was inserted into, or those leaves keep the body.
        if (!node.Intersects(value.Collider)) return;

        if (!node.IsLeaf())
        {
            foreach (var child in node.children)
            {
                Remove(child, value);
            }
        }
        else
        {
            // Only a removal that succeeds and leaves the leaf empty starts collapsing toward the
            // root.
            if (node.Remove(value) && node.IsEmpty())
            {
                Collapse(node);
            }
        }
    }
    /// <summary>
    /// Inserts a value into the quadtree by recursively invoking this method
    /// until it reaches a leaf node where the object can be inserted
    /// without breaking the overflow and underflow rules.
    /// @param node The node to process, invokes children if intersection is found.
    /// @param value The value to insert into the tree/node, using the AABB in the collider.
    /// </summary>
    /// <param name="node"></param>
    /// <param name="value"></param>
    private void Insert(QuadtreeNode<T> node, T value)
    {
        // A body overlapping several quadrants is added to every leaf it touches, so it can sit in
        // more than one leaf.
        if (node == null || !node.Intersects(value.Collider)) return;

        if (node.Size <= this.minSize)
        {
            node.AddObject(value);
        }
        else
        {

            // Children are created once, and an already split node reuses them.
            if (node.IsLeaf()) { Split(node); }

            for (int i = 0; i < 4; ++i)
            {
                Insert(node.children[i], value);
            }
        }
    }
    /// <summary>
    /// Finds all intersections between all visited leaf nodes by asking them to
    /// check internally for intersections/collisions.
    /// @param node The node to process, invokes children if it is a leaf.
    /// @param collisionSet The collision set to which the intersections should be added.
    /// </summary>
    /// <param name="node"></param>
    /// <param name="collisionSet"></param>
    private void FindCollisions(QuadtreeNode<T> node, Dictionary<int, Manifold> collisionSet)
    {
        if (node == null) return;

        // Only leaves report pairs; inner nodes pass the call down.
        if (node.IsLeaf())
        {
            node.GetCollisions(collisionSet);
        }
        else
        {
            foreach (var child in node.children)
            {
                FindCollisions(child, collisionSet);
            }
        }
    }
    /// <summary>
    /// Collapses all 4 children of a parent node into the parent node, which
    /// makes it a leaf node. Invokes itself recursively if parent is not null, 
    /// which can collapse empty quadrants without exceptions.
    /// @param node The parent node to collapse, can be null.
    /// </summary>
    /// <param name="node"></param>
    private void Collapse(QuadtreeNode<T> node)
    {
        if (node.IsLeaf())
        {
            if (node.parent != null && node.IsEmpty())
            {
                Collapse(node.parent);
            }
        }
        else
        {
            // Check that all children are leaf nodes that are empty
            bool hasNoChildren = true;
            // Stops at the first child that is split or still holds bodies.
            for (int i = 0; i < 4 && hasNoChildren != false; ++i)
            {
                if (!node.children[i].IsLeaf() || !node.children[i].IsEmpty())
                {
                    hasNoChildren = false;
                }
            }
            if (hasNoChildren)
            {
                // Four null slots make this node a leaf again, and the same check then repeats at
                // the parent.
                node.children = new QuadtreeNode<T>[4];

                if (node.parent != null)
                {
                    Collapse(node.parent);
                }
            }
        }
    }
    /// <summary>
    /// Splits a leaf node by creating 4 children, and passsing down the current
    /// values contained in this leaf node before it is converted to a normal node.
    /// @param node The leaf node to split into four children.
    /// </summary>
    /// <param name="node"></param>
    private void Split(QuadtreeNode<T> node)
    {
        // Integer halving drops a remainder, so a size of 9 gives children of size 4.
        int half = node.Size / 2;
        for (int i = 0; i < 4; i++)
        {
            // OFFSET times half gives the child origins: a size-64 node at (0,0) yields (0,0),
            // (0,32), (32,0) and (32,32).
            var newOffset = node.Position + OFFSET[i] * half;

            node.children[i] = new QuadtreeNode<T>(half, newOffset, node);
        }
    }



    public void Draw()
    {
        Draw(root);
    }
    private void Draw(QuadtreeNode<T> node)
    {
        if (node == null) return;
        // Blue marks nodes with no Objects list, red marks the rest.
        Gizmos.color = node.Objects == null ? Color.blue : Color.red;
        Vector3 center = node.Center.ToVector3();
        float size = node.Size;
        // Drawn as a flat box in the XZ plane, one unit high, sized to the node.
        Gizmos.DrawWireCube(center, new Vector3(size, 1, size));

        int i = 0;
        for (; i < 4; ++i)
        {
            Draw(node.children[i]);
        }
    }
}
