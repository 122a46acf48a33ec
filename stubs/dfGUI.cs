// Stand-in for the GUI kit asset package: the sprite, panel and button controls, of which the
// scripts only show or hide them.
using UnityEngine;

public class dfControl : MonoBehaviour
{
	public bool IsVisible { get; set; } = true;
}

public class dfTextureSprite : dfControl
{
}

public class dfPanel : dfControl
{
}

public class dfButton : dfControl
{
}
