/*
 * Each frame, also in the editor, this reads the "WaveSpeed" vector from the renderer's shared
 * material and scales it by elapsed time into wave offsets. It writes the offsets and two matrices
 * built from them back to that same material, which every renderer sharing it uses.
 */
using UnityEngine;

[ExecuteInEditMode]
public class WaterSimple : MonoBehaviour
{
    private void Update()
    {
        if (!this.renderer)
        {
            return;
        }
        Material sharedMaterial = this.renderer.sharedMaterial;
        if (!sharedMaterial)
        {
            return;
        }
        Vector4 waveSpeed = sharedMaterial.GetVector("WaveSpeed");
        float waveScale = 0.01f;
        float t = Time.time / 20f;
        Vector4 offset4 = waveSpeed * (t * waveScale);
        // Each component wraps into [0,1); e.g. WaveSpeed.x 10 at Time.time 100 gives t 5 and
        // offset 10*5*0.01 = 0.5.
        Vector4 offsetClamped = new Vector4(Mathf.Repeat(offset4.x, 1f), Mathf.Repeat(offset4.y, 1f), Mathf.Repeat(offset4.z, 1f), Mathf.Repeat(offset4.w, 1f));
        sharedMaterial.SetVector("_WaveOffset", offsetClamped);
        // With waveScale 0.01 this is 100 on x and y, and 45 for the second matrix.
        Vector3 scale = new Vector3(1f / waveScale, 1f / waveScale, 1f);
        Matrix4x4 scrollMatrix = Matrix4x4.TRS(new Vector3(offsetClamped.x, offsetClamped.y, 0f), Quaternion.identity, scale);
        sharedMaterial.SetMatrix("_WaveMatrix", scrollMatrix);
        scrollMatrix = Matrix4x4.TRS(new Vector3(offsetClamped.z, offsetClamped.w, 0f), Quaternion.identity, scale * 0.45f);
        sharedMaterial.SetMatrix("_WaveMatrix2", scrollMatrix);
    }
}
