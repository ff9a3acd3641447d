/*
 * Moves a small GUITexture marker each frame so its offset from a fixed screen point follows
 * RigidController.dir, drawn in the X/Z plane. Start sets the marker's square size once, based on
 * the GameController device flags (oniPad, fourthGen, otherwise). LateUpdate then rewrites
 * pixelInset.x and .y as a per-resolution base point plus dir scaled by a radius. When
 * RigidController.InvertControls is set, the axes are swapped: x follows dir.z and y follows
 * -dir.x.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class levelXZGUI : MonoBehaviour
{
	/// <summary>
	/// Looked up by the name "Player" in Start. If no such object exists, Find returns null and the
	/// GetComponent call after it throws.
	/// </summary>
	private GameObject theplayer;

	private RigidController rctrl;

	private GameController o_script;

	/// <summary>
	/// The GUITexture on this object. RequireComponent makes sure one is present.
	/// </summary>
	private GUITexture gui;

	/// <summary>
	/// Caches the scene objects and sets the marker size. This runs before the first LateUpdate,
	/// which needs gui to be set.
	/// </summary>
	public virtual void Start()
	{
		o_script = (GameController)UnityEngine.GameObject.Find("GameControllerObj").GetComponent(typeof(GameController));
		theplayer = UnityEngine.GameObject.Find("Player");
		rctrl = (RigidController)theplayer.GetComponent(typeof(RigidController));
		gui = gameObject.GetComponent(typeof(GUITexture)) as GUITexture;
		// The marker is 21 pixels square on iPad, 17 on fourthGen and 11 otherwise. Rect is a
		// struct, so each edit copies pixelInset, changes one field and assigns it back.
		// Re-reading pixelInset before the second edit keeps the width just written.
		if (GameController.oniPad)
		{
			Rect pixelInset = gui.pixelInset;
			pixelInset.width = 21;
			gui.pixelInset = pixelInset;
			pixelInset = gui.pixelInset;
			pixelInset.height = 21;
			gui.pixelInset = pixelInset;
		}
		else if (GameController.fourthGen)
		{
			Rect pixelInset = gui.pixelInset;
			pixelInset.width = 17;
			gui.pixelInset = pixelInset;
			pixelInset = gui.pixelInset;
			pixelInset.height = 17;
			gui.pixelInset = pixelInset;
		}
		else
		{
			Rect pixelInset = gui.pixelInset;
			pixelInset.width = 11;
			gui.pixelInset = pixelInset;
			pixelInset = gui.pixelInset;
			pixelInset.height = 11;
			gui.pixelInset = pixelInset;
		}
	}

	/// <summary>
	/// LateUpdate runs after every Update in the frame, so the marker uses dir as it stands after
	/// that frame's Update calls. Only x and y are written here; width and height keep the values
	/// from Start.
	/// </summary>
	public virtual void LateUpdate()
	{
		// In inverted mode the screen axes are swapped: dir.z drives x and -dir.x drives y. With
		// dir = (0.5, 0, 0) on 1024x768, x = 209*multipw and y = 132*multiph - 72.
		if (RigidController.InvertControls)
		{
			if (GameController.oniPad)
			{
				// On iPad, base points are scaled by multipw/multiph, but the 144-pixel radius is
				// not scaled.
				if (UnityEngine.Screen.width == 1024)
				{
					Rect pixelInset = gui.pixelInset;
					pixelInset.x = 209f * GameController.multipw + RigidController.dir.z * 144f;
					gui.pixelInset = pixelInset;
					// If the height is none of 580, 552, 600 or 768, only x is updated and y keeps
					// its last value.
					if (UnityEngine.Screen.height == 580)
					{
						pixelInset = gui.pixelInset;
						pixelInset.y = 125f * GameController.multiph - RigidController.dir.x * 144f;
						gui.pixelInset = pixelInset;
					}
					if (UnityEngine.Screen.height == 552)
					{
						pixelInset = gui.pixelInset;
						pixelInset.y = 123f * GameController.multiph - RigidController.dir.x * 144f;
						gui.pixelInset = pixelInset;
					}
					if (UnityEngine.Screen.height == 600)
					{
						pixelInset = gui.pixelInset;
						pixelInset.y = 126f * GameController.multiph - RigidController.dir.x * 144f;
						gui.pixelInset = pixelInset;
					}
					if (UnityEngine.Screen.height == 768)
					{
						pixelInset = gui.pixelInset;
						pixelInset.y = 132f * GameController.multiph - RigidController.dir.x * 144f;
						gui.pixelInset = pixelInset;
					}
				}
				else if (UnityEngine.Screen.width == 1280)
				{
					// A 1280-wide screen with a height other than 752, 800 or 720 leaves both
					// coordinates unchanged.
					if (UnityEngine.Screen.height == 752)
					{
						Rect pixelInset = gui.pixelInset;
						pixelInset.x = 210f * GameController.multipw + RigidController.dir.z * 144f;
						gui.pixelInset = pixelInset;
						pixelInset = gui.pixelInset;
						pixelInset.y = 134f * GameController.multiph - RigidController.dir.x * 144f;
						gui.pixelInset = pixelInset;
					}
					if (UnityEngine.Screen.height == 800)
					{
						Rect pixelInset = gui.pixelInset;
						pixelInset.x = 210f * GameController.multipw + RigidController.dir.z * 144f;
						gui.pixelInset = pixelInset;
						pixelInset = gui.pixelInset;
						pixelInset.y = 136f * GameController.multiph - RigidController.dir.x * 144f;
						gui.pixelInset = pixelInset;
					}
					if (UnityEngine.Screen.height == 720)
					{
						Rect pixelInset = gui.pixelInset;
						pixelInset.x = 210f * GameController.multipw + RigidController.dir.z * 144f;
						gui.pixelInset = pixelInset;
						pixelInset = gui.pixelInset;
						pixelInset.y = 133f * GameController.multiph - RigidController.dir.x * 144f;
						gui.pixelInset = pixelInset;
					}
				}
				else if (UnityEngine.Screen.height == 720)
				{
					Rect pixelInset = gui.pixelInset;
					pixelInset.x = 209f * GameController.multipw + RigidController.dir.z * 144f;
					gui.pixelInset = pixelInset;
					pixelInset = gui.pixelInset;
					pixelInset.y = 132f * GameController.multiph - RigidController.dir.x * 144f;
					gui.pixelInset = pixelInset;
				}
				else
				{
					Rect pixelInset = gui.pixelInset;
					pixelInset.x = 208f * GameController.multipw + RigidController.dir.z * 144f;
					gui.pixelInset = pixelInset;
					pixelInset = gui.pixelInset;
					pixelInset.y = 132f * GameController.multiph - RigidController.dir.x * 144f;
					gui.pixelInset = pixelInset;
				}
			}
			else if (GameController.fourthGen)
			{
				// On fourthGen, base points are fixed pixels with no multipw/multiph scaling, and
				// the radius is 128. The width tests are separate ifs, but the widths are
				// distinct, so at most one applies. Any unlisted width leaves the marker where it
				// was.
				if (UnityEngine.Screen.width == 960)
				{
					Rect pixelInset = gui.pixelInset;
					pixelInset.x = 419f + RigidController.dir.z * 128f;
					gui.pixelInset = pixelInset;
					pixelInset = gui.pixelInset;
					pixelInset.y = 226f - RigidController.dir.x * 128f;
					gui.pixelInset = pixelInset;
				}
				if (UnityEngine.Screen.width == 854)
				{
					Rect pixelInset = gui.pixelInset;
					pixelInset.x = 372f + RigidController.dir.z * 128f;
					gui.pixelInset = pixelInset;
					pixelInset = gui.pixelInset;
					pixelInset.y = 198f - RigidController.dir.x * 128f;
					gui.pixelInset = pixelInset;
				}
				if (UnityEngine.Screen.width == 848)
				{
					Rect pixelInset = gui.pixelInset;
					pixelInset.x = 369f + RigidController.dir.z * 128f;
					gui.pixelInset = pixelInset;
					pixelInset = gui.pixelInset;
					pixelInset.y = 198f - RigidController.dir.x * 128f;
					gui.pixelInset = pixelInset;
				}
				if (UnityEngine.Screen.width == 800)
				{
					Rect pixelInset = gui.pixelInset;
					pixelInset.x = 348f + RigidController.dir.z * 128f;
					gui.pixelInset = pixelInset;
					pixelInset = gui.pixelInset;
					pixelInset.y = 198f - RigidController.dir.x * 128f;
					gui.pixelInset = pixelInset;
				}
			}
			else
			{
				// Other devices use a 64-pixel radius around (209, 132). With dir = (1, 0, 0), x =
				// 209 and y = 132 - 64 = 68.
				Rect pixelInset = gui.pixelInset;
				pixelInset.x = 209f + RigidController.dir.z * 64f;
				gui.pixelInset = pixelInset;
				pixelInset = gui.pixelInset;
				pixelInset.y = 132f - RigidController.dir.x * 64f;
				gui.pixelInset = pixelInset;
			}
			// Stops here so the normal mapping below does not overwrite the inverted position.
			return;
		}
		// Normal mapping: dir.x drives x and +dir.z drives y, using the same base points and radii
		// as the inverted branch.
		if (GameController.oniPad)
		{
			if (UnityEngine.Screen.width == 1024)
			{
				Rect pixelInset = gui.pixelInset;
				pixelInset.x = 209f * GameController.multipw + RigidController.dir.x * 144f;
				gui.pixelInset = pixelInset;
				if (UnityEngine.Screen.height == 580)
				{
					pixelInset = gui.pixelInset;
					pixelInset.y = 125f * GameController.multiph + RigidController.dir.z * 144f;
					gui.pixelInset = pixelInset;
				}
				if (UnityEngine.Screen.height == 552)
				{
					pixelInset = gui.pixelInset;
					pixelInset.y = 123f * GameController.multiph + RigidController.dir.z * 144f;
					gui.pixelInset = pixelInset;
				}
				if (UnityEngine.Screen.height == 600)
				{
					pixelInset = gui.pixelInset;
					pixelInset.y = 126f * GameController.multiph + RigidController.dir.z * 144f;
					gui.pixelInset = pixelInset;
				}
				if (UnityEngine.Screen.height == 768)
				{
					pixelInset = gui.pixelInset;
					pixelInset.y = 132f * GameController.multiph + RigidController.dir.z * 144f;
					gui.pixelInset = pixelInset;
				}
			}
			else if (UnityEngine.Screen.width == 1280)
			{
				// As in the inverted branch, heights other than 752, 800 or 720 leave the marker
				// unchanged.
				if (UnityEngine.Screen.height == 752)
				{
					Rect pixelInset = gui.pixelInset;
					pixelInset.x = 210f * GameController.multipw + RigidController.dir.x * 144f;
					gui.pixelInset = pixelInset;
					pixelInset = gui.pixelInset;
					pixelInset.y = 134f * GameController.multiph + RigidController.dir.z * 144f;
					gui.pixelInset = pixelInset;
				}
				if (UnityEngine.Screen.height == 800)
				{
					Rect pixelInset = gui.pixelInset;
					pixelInset.x = 210f * GameController.multipw + RigidController.dir.x * 144f;
					gui.pixelInset = pixelInset;
					pixelInset = gui.pixelInset;
					pixelInset.y = 136f * GameController.multiph + RigidController.dir.z * 144f;
					gui.pixelInset = pixelInset;
				}
				if (UnityEngine.Screen.height == 720)
				{
					Rect pixelInset = gui.pixelInset;
					pixelInset.x = 210f * GameController.multipw + RigidController.dir.x * 144f;
					gui.pixelInset = pixelInset;
					pixelInset = gui.pixelInset;
					pixelInset.y = 133f * GameController.multiph + RigidController.dir.z * 144f;
					gui.pixelInset = pixelInset;
				}
			}
			else if (UnityEngine.Screen.height == 720)
			{
				Rect pixelInset = gui.pixelInset;
				pixelInset.x = 209f * GameController.multipw + RigidController.dir.x * 144f;
				gui.pixelInset = pixelInset;
				pixelInset = gui.pixelInset;
				pixelInset.y = 132f * GameController.multiph + RigidController.dir.z * 144f;
				gui.pixelInset = pixelInset;
			}
			else
			{
				Rect pixelInset = gui.pixelInset;
				pixelInset.x = 208f * GameController.multipw + RigidController.dir.x * 144f;
				gui.pixelInset = pixelInset;
				pixelInset = gui.pixelInset;
				pixelInset.y = 132f * GameController.multiph + RigidController.dir.z * 144f;
				gui.pixelInset = pixelInset;
			}
		}
		else if (GameController.fourthGen)
		{
			// Same fixed bases and 128 radius as the inverted fourthGen case. Unlisted widths
			// leave the inset untouched.
			if (UnityEngine.Screen.width == 960)
			{
				Rect pixelInset = gui.pixelInset;
				pixelInset.x = 419f + RigidController.dir.x * 128f;
				gui.pixelInset = pixelInset;
				pixelInset = gui.pixelInset;
				pixelInset.y = 226f + RigidController.dir.z * 128f;
				gui.pixelInset = pixelInset;
			}
			if (UnityEngine.Screen.width == 854)
			{
				Rect pixelInset = gui.pixelInset;
				pixelInset.x = 372f + RigidController.dir.x * 128f;
				gui.pixelInset = pixelInset;
				pixelInset = gui.pixelInset;
				pixelInset.y = 198f + RigidController.dir.z * 128f;
				gui.pixelInset = pixelInset;
			}
			if (UnityEngine.Screen.width == 848)
			{
				Rect pixelInset = gui.pixelInset;
				pixelInset.x = 369f + RigidController.dir.x * 128f;
				gui.pixelInset = pixelInset;
				pixelInset = gui.pixelInset;
				pixelInset.y = 198f + RigidController.dir.z * 128f;
				gui.pixelInset = pixelInset;
			}
			if (UnityEngine.Screen.width == 800)
			{
				Rect pixelInset = gui.pixelInset;
				pixelInset.x = 348f + RigidController.dir.x * 128f;
				gui.pixelInset = pixelInset;
				pixelInset = gui.pixelInset;
				pixelInset.y = 198f + RigidController.dir.z * 128f;
				gui.pixelInset = pixelInset;
			}
		}
		else
		{
			// With dir = (0, 0, -1), the marker sits at x = 209, y = 132 - 64 = 68.
			Rect pixelInset = gui.pixelInset;
			pixelInset.x = 209f + RigidController.dir.x * 64f;
			gui.pixelInset = pixelInset;
			pixelInset = gui.pixelInset;
			pixelInset.y = 132f + RigidController.dir.z * 64f;
			gui.pixelInset = pixelInset;
		}
	}

	/// <summary>
	/// Empty body; calling it has no effect.
	/// </summary>
	public virtual void Main()
	{
	}
}
