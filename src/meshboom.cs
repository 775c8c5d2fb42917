/*
 * Clones the main camera and puts a textured quad in front of it on layer 10, which only that
 * clone renders. Start calls manualstart, which loads two shaders from Resources and then calls
 * createMesh to build the clone, the quad and their materials. Each frame, Update passes the
 * source camera's position, the inverse view-projection matrix, a render texture and a saturation
 * value to the quad's material. This happens only once that material exists. enabelEffect shows or
 * hides the quad.
 */
using UnityEngine;
using System;

public class meshboom : MonoBehaviour {
    public float saturate = 0.1f;
    public RenderTexture renderTex;

    GameObject quad;
    
    [SerializeField]public Shader bltshader;
    [SerializeField]public Shader bloomshader;
    [SerializeField]
    public Camera mCam;
	
    private Matrix4x4 mInverseMVP;
    private Material mMat;
    private Material mBloomMat;
    private Single meshoffset = 0.01f;

    private RenderTexture renderTexture;
    private RenderTexture renderTexture1;
	 
    public float bloomfactor;
    public float bloomthred = 1f;
    public Material renderDepthMat;

    /// <summary>
    /// Returns null without a source camera. The clone is moved to (999,999,0), away from the
    /// scene, and is re-parented under this object once the quad is placed.
    /// </summary>
    public GameObject createMesh()
    {
        if (mCam==null)
        {
            return null;
        }
        GameObject gameObject = new GameObject("Quad_Auto");
        Camera cam = GameObject.Instantiate<Camera>(mCam);
        cam.name = "postCam";
        cam.enabled = true;
        cam.gameObject.active = true;
        cam.GetComponent<AudioListener>().enabled = false;
        gameObject.transform.parent = cam.transform;
        cam.cullingMask = 1 << 10;
        cam.transform.position = new Vector3(999, 999, 0);
        gameObject.layer = 10;
        gameObject.transform.position = Vector3.zero;
        gameObject.transform.rotation = Quaternion.identity;
        // Converts the field of view from degrees to radians. height is the full view height at
        // distance near plane plus meshoffset. For example, with fov 60 and near 0.3,
        // tan(30°)·0.31·2 ≈ 0.358, so the quad spans 0.358 by 0.358·aspect.
        Single fov = 0.01745329f * mCam.fieldOfView;
        Single height = Mathf.Tan(fov / 2f) * (mCam.nearClipPlane + meshoffset)*2;
        Vector2 half = new Vector2(height * cam.aspect, height) *0.5f;
        Vector3[] vertices = new Vector3[]
		{
			new Vector3(-half.x, -half.y, 0f),
			new Vector3(-half.x, half.y, 0f),
			new Vector3(half.x, half.y, 0f),
			new Vector3(half.x, -half.y, 0f)
		};
        Vector2[] uv = new Vector2[]{
					new Vector2(0f, 0f),
					new Vector2(0f, 1f),
					new Vector2(1f, 1f),
					new Vector2(1f, 0f)
				};
        Color[] colors = new Color[]
		{
			new Color(0f, 0f, 0f),
			new Color(0f, 0f, 0f),
			new Color(0f, 0f, 0f),
			new Color(0f, 0f, 0f)
		};
        // Triangles 0-1-2 and 0-2-3 cover the quad, and the UVs run 0 to 1 so a texture spans it
        // once.
        Int32[] triangles = new Int32[]
		{
			0,
			1,
			2,
			0,
			2,
			3
		};
        Vector3[] normals = new Vector3[]
		{
			Vector3.forward,
			Vector3.forward,
			Vector3.forward,
			Vector3.forward
		};
        Vector4[] tangents = new Vector4[]
		{
			new Vector4(-1f, 0f, 0f, -1f),
			new Vector4(-1f, 0f, 0f, -1f),
			new Vector4(-1f, 0f, 0f, -1f),
			new Vector4(-1f, 0f, 0f, -1f)
		};
        Mesh mesh = new Mesh();
        gameObject.AddComponent<MeshFilter>().mesh = mesh;
        MeshRenderer unit = gameObject.AddComponent<MeshRenderer>();
        unit.material = new Material(bltshader);
        // Reads back the material just made from bltshader, so the values updatashader sets reach
        // the quad.
        this.mMat = gameObject.GetComponent<MeshRenderer>().sharedMaterial;
        this.mBloomMat = new Material(this.bloomshader);
        mesh.vertices = vertices;
        mesh.uv = uv;
        mesh.triangles = triangles;
        mesh.normals = normals;
        mesh.tangents = tangents;
        mesh.colors = colors;
        // Places the quad just beyond the near clip plane, facing along the camera's forward, so
        // it fills the view without being clipped.
        gameObject.transform.position = cam.transform.position + cam.transform.forward * (mCam.nearClipPlane + meshoffset);
        gameObject.transform.LookAt(cam.transform.position + cam.transform.forward * 2, cam.transform.up);
        cam.transform.parent = this.transform;
        // A repeated call destroys the quad from the previous call before keeping the new one.
        if (this.quad != null)
        {
            UnityEngine.Object.DestroyImmediate(this.quad);
        }
        this.quad = gameObject;
        renderTexture = new RenderTexture(1334, 750, 24);
        cam.targetTexture = null;
        return gameObject;
    }
    void OnEnable()
    {
    }

    /// <summary>
    /// The shaders must be loaded before createMesh, which builds its materials from them. Depth
    /// mode makes the source camera produce a depth texture.
    /// </summary>
    public void manualstart()
    {
        if (mCam!=null)
        {
            mCam.depthTextureMode = DepthTextureMode.Depth;
        }
        bltshader = Resources.Load("meshfxshader", typeof(Shader)) as Shader;
        bloomshader = Resources.Load("bloomshader", typeof(Shader)) as Shader;
        createMesh();
    }

    void Start()
    {
        manualstart();
    }

    void Update()
    {
        updatashader();
    }

    /// <summary>
    /// Does nothing until createMesh has made a quad.
    /// </summary>
    public void enabelEffect(Boolean enabel)
    {
        if (this.quad != null)
        {
            this.quad.SetActive(enabel);
        }        
    }

    RenderTexture bloomEffect(RenderTexture source)
    {
        if (this.mBloomMat == null)
        {
            return null;
        }

        return null;
    }

    /// <summary>
    /// Skips until a material exists. The inverse of projection × view lets the shader map
    /// clip-space positions back to world space. saturate is reset every frame to 0.98, or 0.8 on
    /// Android, so an inspector value does not last.
    /// </summary>
    void updatashader()
    {
        if (this.mMat)
        {
            mInverseMVP = (mCam.projectionMatrix * mCam.worldToCameraMatrix).inverse;
            Vector4 campos = mCam.transform.position;
            mMat.SetVector("_CamPos", campos);
            mMat.SetMatrix("_InverseMVP", mInverseMVP);
            mMat.SetTexture("_MainTex", renderTexture);
            {
                this.saturate = 0.98f;
                if (Application.platform == RuntimePlatform.Android)
                    this.saturate = 0.8f;
                mMat.SetFloat("_saturate", saturate);
            }
        }   
    }
}
