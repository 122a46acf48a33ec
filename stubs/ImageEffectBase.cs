// Stand-in for the image-effect base class of the standard assets that ColorCorrectionEffect
// extends: a MonoBehaviour whose material is made from its shader.
using UnityEngine;

public class ImageEffectBase : MonoBehaviour
{
	public Shader shader;
	Material m_Material;

	protected Material material
	{
		get
		{
			if (m_Material == null)
			{
				m_Material = new Material(shader);
			}
			return m_Material;
		}
	}
}
