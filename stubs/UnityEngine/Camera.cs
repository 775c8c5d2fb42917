// Stand-in for the Unity engine: Camera (settings kept; a plain pinhole projection over the Screen size; draws nothing).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1 }

    [Flags]
    public enum DepthTextureMode { None = 0, Depth = 1 }

    public sealed class Camera : Behaviour
    {
        internal static readonly List<Camera> s_All = new List<Camera>();
        const float FarClipPlane = 1000f;

        public delegate void CameraCallback(Camera cam);

        float m_Aspect = -1f;

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public DepthTextureMode depthTextureMode { get; set; }
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public float aspect
        {
            get { Rect p = PixelRect; return m_Aspect > 0f ? m_Aspect : p.height > 0 ? p.width / p.height : 1f; }
            set { m_Aspect = value; }
        }
        Rect PixelRect
        {
            // Always scales by the Screen size, even when targetTexture is set, whereas Unity
            // sizes a camera that renders into a texture by that texture.
            get { Rect r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); }
        }

        // The enabled camera tagged "MainCamera" in the scene.
        public static Camera main
        {
            get
            {
                foreach (Camera c in s_All.ToArray())
                    if (!c.m_Destroyed && c.isActiveAndEnabled && c.m_GameObject.tag == "MainCamera") return c;
                return null;
            }
        }

        // View matrix as Unity gives it: camera space looks down -z.
        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                Matrix4x4 flip = Matrix4x4.identity;
                flip.m22 = -1f;
                return flip * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
            }
        }
        /// <summary>
        /// The far plane is fixed at 1000 and this matrix cannot be set, whereas Unity has a
        /// settable farClipPlane and projectionMatrix.
        /// </summary>
        public Matrix4x4 projectionMatrix { get { return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, FarClipPlane); } }

        // Half extents of the view at a distance along the view direction.
        Vector2 HalfExtents(float distance)
        {
            float h = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f) * distance;
            return new Vector2(h * aspect, h);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 half = HalfExtents(local.z);
            if (half.y == 0f) return new Vector3(0.5f, 0.5f, local.z);
            return new Vector3(0.5f + local.x / (2f * half.x), 0.5f + local.y / (2f * half.y), local.z);
        }
        Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector2 half = HalfExtents(v.z);
            Vector3 local = new Vector3((v.x - 0.5f) * 2f * half.x, (v.y - 0.5f) * 2f * half.y, v.z);
            return transform.position + transform.rotation * local;
        }
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            Rect p = PixelRect;
            return new Vector3(p.x + v.x * p.width, p.y + v.y * p.height, v.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewport(position)); }
        Vector3 ScreenToViewport(Vector3 s)
        {
            Rect p = PixelRect;
            return new Vector3((s.x - p.x) / p.width, (s.y - p.y) / p.height, s.z);
        }
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 v = ScreenToViewport(position);
            // The ray starts at the camera position, whereas Unity's starts on the near clip
            // plane.
            return new Ray(transform.position, ViewportToWorldPoint(new Vector3(v.x, v.y, 1f)) - transform.position);
        }
    }
}
