using UnityEngine;



/// <summary>
/// 序列帧动画贴图
/// </summary>
public class TextureAnim : MonoBehaviour
{
    public Texture[] AnimTextures = null;
    /// <summary>
    /// 当前时间
    /// </summary>
    private float curTime = 0;
    /// <summary>
    /// 上一次时间
    /// </summary>
    private float lastTime = 0;

    /// <summary>
    /// 模数值
    /// </summary>
    private int modValue = 0;
    private int index = 0;
    /// <summary>
    /// 播放速度
    /// </summary>
	public int fps = 25;

    /// <summary>
    /// Read from the language key table when the component is created.
    /// </summary>
    private string AnimTextureName = Accessors.LangKeys.Get(5472);

	/// <summary>
	/// 把一个数组创建出来
	/// </summary>
	/// <param name="textures">Anim textures.</param>
	public void Import(Texture[] textures)
	{
		// Keeps the array reference, so later changes made through the caller's array show here.
		AnimTextures = textures;
	}

}
