using System;
using UnityEngine;

public static class RendererExtensions
{
    // True while the renderer's position lies inside the camera's orthographic view.
    public static bool IsVisibleFrom(this Renderer renderer, Camera camera)
    {
        Vector3 objet = renderer.transform.position, vue = camera.transform.position;
        return Math.Abs(objet.x - vue.x) <= camera.orthographicSize * camera.aspect
            && Math.Abs(objet.y - vue.y) <= camera.orthographicSize;
    }
}
