/*
 * Wraps a fixed-point physics body for a scene object: on Start it takes the sibling
 * ColliderComponent's collider and position, puts the body on the Block layer colliding with
 * Player and Fract, and registers it with the shared world.
 */
using UnityEngine;
using FixedMath;

public class DBodyComponent : MonoBehaviour {
    public Fix32 speed;
    public Fix32 mass;
    public Fix32 restitution;
    public Fix32 drag;

    private ColliderComponent colliderComponent;

    private DBody body;

    private void Start()
    {
        colliderComponent = GetComponent<ColliderComponent>();
        body = new DBody(colliderComponent.RequireCollider(), colliderComponent.position, mass, restitution, drag);
        body.SetLayer(LayerType.Block);
        body.AddCollideLayer(LayerType.Player, LayerType.Fract);
        DWorld.Instance.AddObject(body);
    }

    private void OnDestroy()
    {
        // The world outlives the scene, so the block leaves it with the scene.
        if (body != null)
        {
            DWorld.Instance.RemoveObject(body);
        }
    }
}
