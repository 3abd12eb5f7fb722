/*
 * Destroys the game object holding this component when Unity first calls Start, at the end of that
 * frame.
 */
using System;
using UnityEngine;

[Serializable]
public class destroythis : MonoBehaviour { 
    public destroythis () {}
    public virtual void Start () { UnityEngine.Object.Destroy(gameObject); }
    public virtual void Update () {}
    public virtual void Main () {} 
}
