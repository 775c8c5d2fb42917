// Stand-in for the Unity engine: Animator and ParticleSystem. Inert: they keep what is set on them and animate nothing.
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        // No animation clips here, so every state is 0 seconds long.
        public float length { get { return 0f; } }
    }

    public class Animator : Behaviour
    {
        public float speed { get; set; } = 1f;

        public void Play(int stateNameHash) { }
        public void PlayInFixedTime(int stateNameHash, int layer, float fixedTime) { }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public Vector3 startRotation3D { get; set; }

        // Starts or stops this system and the ones below it.
        public void Play()
        {
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) p.isPlaying = true;
        }
        public void Stop()
        {
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) p.isPlaying = false;
        }
    }
}
