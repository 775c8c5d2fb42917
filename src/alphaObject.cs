/*
 * Fades the object's first renderer by swapping its materials for shared alpha materials and
 * animating their _alpha each frame. FadeOut saves the originals, swaps the materials in and
 * lowers alpha. FadeIn raises alpha again, then restores the saved materials and removes this
 * component.
 */
using UnityEngine;

public class alphaObject : MonoBehaviour
{
    /// <summary>
    /// These four are static, so they load only once for all instances, and setAlpha and the
    /// texture calls write to these same objects.
    /// </summary>
    static public  Material blendMat;
    static public  Material solidMat;
    static public Shader blendShd;
    static public Shader solidShd;
    /// <summary>
    /// The flag ensures the originals are saved only once per swap, and recoverMat does nothing
    /// unless a swap happened.
    /// </summary>
    private bool replaced = false;
    private Material[] oldmts = new Material[2];

    public void Awake()
    {
        if(blendMat==null)
        {
            blendMat = Resources.Load("unlitblend_alpha", typeof(Material)) as Material;
        }
        if(solidMat==null)
        {
            solidMat = Resources.Load("unlit_alpha", typeof(Material)) as Material;
        }
        if (solidShd == null)
            solidShd = Shader.Find("Unlit/NewUnlitShaderalpha");

        if (blendShd == null)
            blendShd = Shader.Find("Unlit/NewUnlitShaderblend_alpha");
    }

    public void recoverMat()
    {
        if(!replaced)
        {
            return;
        }
         
        Renderer[] renders = GetComponentsInChildren<Renderer>();
        if (renders == null || renders.Length == 0)
            return;
        // Restores through material or materials to match the form that replaceOrigMat saved.
        if (renders[0].sharedMaterials != null && renders[0].sharedMaterials.Length <= 1)
        {
            renders[0].material = oldmts[0];
        }
        else if (renders[0].sharedMaterials != null && renders[0].sharedMaterials.Length > 1)
        {
            renders[0].materials = oldmts;
        }
    }

    public void replaceOrigMat()
    {
        if(replaced)
        {
            return;
        }
        replaced = true;

        //alpha还未使用要从1开始
        solidMat.SetFloat("_alpha", 1f);
        blendMat.SetFloat("_alpha", 1f);

        Renderer[] renders = GetComponentsInChildren<Renderer>();
        if (renders == null || renders.Length == 0)
            return;

        // Only the Unlit/NewUnlitShader0 shader gets solidMat; every other shader, the blend one
        // included, gets blendMat.
        if (renders[0].sharedMaterials != null && renders[0].sharedMaterials.Length <= 1)
        {
            Material mt=null;
            Texture tg = null;
            if (renders[0] != null && renders[0].sharedMaterial != null && renders[0].sharedMaterial.shader.name == "Unlit/NewUnlitShader0")
            {
                mt = solidMat;
                tg = renders[0].sharedMaterial.GetTexture("_MainTex");
            }
            else if (renders[0] != null && renders[0].sharedMaterial != null && renders[0].sharedMaterial.shader.name == "Unlit/NewUnlitShaderblend")
            {
                mt = blendMat;
                tg = renders[0].sharedMaterial.GetTexture("_MainTex");
            }
            else if (renders[0] != null && renders[0].sharedMaterial != null)
            {
                mt = blendMat;
                tg = renders[0].sharedMaterial.GetTexture("_MainTex");
            }
            if (tg != null)
            { 
                mt.SetTexture("_MainTex", tg);
            }

            oldmts[0] = renders[0].sharedMaterial;
            renders[0].material = mt;
        }
        else if (renders[0].sharedMaterials != null && renders[0].sharedMaterials.Length > 1)
        {
            // With several materials only two slots are built: blend then solid, each taking the
            // texture of the same original slot.
            Material[] newmts = new Material[2];
            newmts[0] = blendMat;
            newmts[1] = solidMat;

   
            Texture tg1 =renders[0].sharedMaterials[0].GetTexture("_MainTex");
            Texture tg2 =  renders[0].sharedMaterials[1].GetTexture("_MainTex");

            blendMat.SetTexture("_MainTex", tg1);
            solidMat.SetTexture("_MainTex", tg2);

            // When slot 0 used the solid shader, the order and the textures are swapped so each
            // slot keeps its kind and texture.
            if (renders[0] != null && renders[0].sharedMaterials != null && renders[0].sharedMaterials[0] != null && renders[0].sharedMaterials[0].shader.name == "Unlit/NewUnlitShader0")
            {
                blendMat.SetTexture("_MainTex", tg2);
                solidMat.SetTexture("_MainTex", tg1);

                newmts[0] = solidMat;
                newmts[1] = blendMat;
            }
  
            oldmts = renders[0].sharedMaterials;
            renders[0].materials = newmts;
        }
    }

    private void Start()
    {

    }

    public void setAlpha(float alp)
    {
        solidMat.SetFloat("_alpha",alp);
        blendMat.SetFloat("_alpha", alp);
    }

    private float fadealpha = 1f;

    /// <summary>
    /// -1 means idle, 0 fading out, 2 fading in.
    /// </summary>
    private int fadestate = -1; 

    public void FadeOut()
    {
        replaceOrigMat();
        fadestate = 0;

    }
     
    public void FadeIn()
    {
        fadestate = 2;
    }

    private void Update()
    {
        if(fadestate==0)
        {
            // Starting at 1, alpha reaches 0 in about one second; the state stays 0, so 0 keeps
            // being applied each frame.
            fadealpha-=Time.deltaTime;
            if(fadealpha<=0)
            {
                fadealpha=0;
            }
            setAlpha(fadealpha);
        }
        else if (fadestate == 2)
        {
            // The rise starts from wherever the fade-out stopped, so from 0 it takes about one
            // second.
            fadealpha+= Time.deltaTime;
            setAlpha(fadealpha);
            if (fadealpha >= 1)
            {
                fadealpha = 1;
                recoverMat();
                // Only this component is destroyed, so a later fade needs a new alphaObject.
                DestroyImmediate(this);
            }
        }
         
    }
}
