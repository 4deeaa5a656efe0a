/*
 * Shows the smoothed frame rate to one decimal in guiText; a smoothed delta of 0.016 s gives 62.5.
 */
using UnityEngine;

[System.Serializable]
public class showfps : MonoBehaviour
{
    public virtual void Update()
    {
        float fps = 1f / Time.smoothDeltaTime;
        guiText.text = fps.ToString("#,##0.0");
    }

    public virtual void Main()
    {
    }
}
