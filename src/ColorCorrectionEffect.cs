using UnityEngine;

/// <summary>
/// The effect runs in edit mode, so the ramp is visible without entering Play mode.
/// </summary>
[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Color Correction (Ramp)")]
public class ColorCorrectionEffect : ImageEffectBase {
	public Texture textureRamp;

	// Called by camera to apply image effect
	void OnRenderImage (RenderTexture source, RenderTexture destination) {
		// Provide the texture to the shader
		material.SetTexture ("_RampTex", textureRamp);
		
		// Blit writes the result into destination; without it nothing is written for this camera's
		// output.
		Graphics.Blit (source, destination, material);
	}
}
