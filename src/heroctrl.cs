/*
 * Component that only holds animator, renderer and two transform references.
 */
using UnityEngine;

public class heroctrl : MonoBehaviour {
    public Animator animator;
    public Renderer mrenderer;
    public Transform armright;
    public Transform wings;
}
