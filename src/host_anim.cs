/*
 * Steps the tex frames at fps into sistem.tex_host after set_tampil resets it. When the frames run
 * out, it either jumps back to start_loop or holds the last frame and calls sistem.end_anim with
 * this object's name, once.
 */
using UnityEngine;

public class host_anim : MonoBehaviour 
{
	public string id = "";
	public Texture2D[] tex;
	public int total;
	public int start_loop;
	public bool loop;
	public float fps = 12;
	public game_pajak sistem;
	public bool tampil;
	public bool finish;
	
	private float t;
	private int f;
	
	void  Start (){
		id = gameObject.name;
		total = tex.Length;
	}
	
	public void set_tampil()
	{
		f = 0;
		t = 0;
		tampil = true;
		sistem.tex_host = tex[0];
		finish = false;
	}
	
	void  Update (){
		if(tampil)
		{
			t += Time.deltaTime;
			if(t > 1/fps)
			{
				t = 0;
				f++;
				if(f >= total)
				{
					if(loop) f = start_loop;
					else
					{
						f = total-1;
						if(!finish) StartCoroutine(sistem.end_anim(id));
						finish = true;
					}
				}
				sistem.tex_host = tex[f];
			}
		}
	}
}
