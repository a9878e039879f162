using UnityEngine;

[ExecuteInEditMode]
public class BoxBlur : MonoBehaviour {

	public Material BlurMaterial;

	[Range (0, 10)]
	public int Iterations;

	[Range (0, 4)]
	public int DownRes;

	/// <summary>
	/// Blurs the camera image by downsampling it, then passing it through BlurMaterial once per
	/// iteration.
	/// </summary>
	void OnRenderImage (RenderTexture src, RenderTexture dst) {

		// Each DownRes step halves the size, e.g. 1920 >> 2 = 480.
		var tmpWidth = src.width >> DownRes;
		var tmpHeight = src.height >> DownRes;

		var tmp = RenderTexture.GetTemporary (tmpWidth, tmpHeight);

		Graphics.Blit (src, tmp);

		for (int i = 0; i < Iterations; i++) {
			var filterPass = RenderTexture.GetTemporary (tmpWidth, tmpHeight);
			Graphics.Blit (tmp, filterPass, BlurMaterial);
			// Releasing the previous texture after it is read keeps only one temporary held
			// between passes.
			RenderTexture.ReleaseTemporary (tmp);
			tmp = filterPass;
		}

		Graphics.Blit (tmp, dst);
		RenderTexture.ReleaseTemporary (tmp);
	}
}
