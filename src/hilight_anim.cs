/*
 * Plays the tex frames forward and then backward in a ping-pong loop, publishing the current frame
 * in tex_hi. At each end it holds the last frame, waits a random pause and then reverses.
 */
using UnityEngine;
using System.Collections;

public class hilight_anim : MonoBehaviour 
{
	public Texture2D[] tex;
	public Texture2D tex_hi;
	public float fps = 12;
	public bool tampil = true;
	
	private int total;
	private float t;
	private int f;
	/// <summary>
	/// Playback direction: 1 steps forward and -1 steps backward; balik flips the sign after the
	/// pause.
	/// </summary>
	private float arah = 1;
	/// <summary>
	/// Keeps a second balik from starting while the animation is already waiting at an end.
	/// </summary>
	private bool sudah;
	
	void  Start (){
		total = tex.Length;
		f = Random.Range(0, total-1);
	}
	
	void  Update (){
		if(tampil)
		{
			if(arah == 1)
			{
				t += Time.deltaTime;
				if(t > 1/fps)
				{
					t = 0;
					f++;
					if(f >= total)
					{
						if(!sudah)
						{
							sudah = true;
							StartCoroutine(balik());
						}
						f = total-1;
					}
					tex_hi = tex[f];
				}
			}else if(arah == -1)
			{
				t += Time.deltaTime;
				if(t > 1/fps)
				{
					t = 0;
					f--;
					if(f < 0)
					{
						if(!sudah)
						{
							sudah = true;
							StartCoroutine(balik());
						}
						f = 0;
					}
					tex_hi = tex[f];
				}
			}
		}
	}
	
	public IEnumerator balik()
	{
		float jeda = Random.Range(0.05f, 1.2f);
		yield return new WaitForSeconds(jeda);
		arah *= -1;
		sudah = false;
	}
}
