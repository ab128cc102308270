// Stand-in for 2D Toolkit (tk2d), which can't be had here: sprites keep their id, colour and scale
// with no renderer; a sprite's size stands in for its sprite collection's art.
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public class tk2dSprite : MonoBehaviour
{
	public int spriteId;
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;
	/// <summary>The sprite's size at scale one.</summary>
	public Vector2 size = new Vector2(1, 1);

	public Bounds GetBounds() => new Bounds { extents = new Vector3(size.x * scale.x * 0.5f, size.y * scale.y * 0.5f, 0) };
}

public class tk2dSpriteAnimationClip
{
	public int[] frames;
	public float fps = 10;
	public bool loop;
}

public class tk2dSpriteAnimation : Object
{
	public List<tk2dSpriteAnimationClip> clips = new List<tk2dSpriteAnimationClip>();
}

/// <summary>Steps spriteId through the playing clip's frames at its fps.</summary>
public class tk2dAnimatedSprite : tk2dSprite
{
	public tk2dSpriteAnimation anim;
	tk2dSpriteAnimationClip clip;
	float clipTime;

	public bool Playing => clip != null && (clip.loop || clipTime * clip.fps < clip.frames.Length);

	public void Play(int clipId)
	{
		clip = anim.clips[clipId];
		clipTime = 0;
		spriteId = clip.frames[0];
	}

	void Update()
	{
		if (!Playing) return;
		clipTime += Time.deltaTime;
		int frame = (int)(clipTime * clip.fps);
		if (frame < clip.frames.Length || clip.loop) spriteId = clip.frames[frame % clip.frames.Length];
	}
}

public class tk2dCameraAnchor : MonoBehaviour { }
