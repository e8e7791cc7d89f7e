/*
 * Scrolls the named texture's offset on this object's material by scrollSpeed units per second.
 */
using UnityEngine;

public class UVScroll : MonoBehaviour {

    public string propertyName;
    public Vector2 scrollSpeed;

    void Update()
    {
        renderer.material.SetTextureOffset(propertyName, renderer.material.GetTextureOffset(propertyName) + scrollSpeed * Time.deltaTime);
    }

}
