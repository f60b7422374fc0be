/*
 * Runs the title sequence: two splash images for two seconds each, then the background, a sliding
 * character and the animated logo, with voice clips. Update advances the timers and animations,
 * and OnGUI draws from the same fields, so both read t, x_chara and pencet every frame. A tap
 * after the logo animation finishes starts a press animation through pencet and fades the
 * background audio. The gameAKA scene loads when pencet reaches 3.
 */
using UnityEngine;
using System.Collections;

public class opening_screen : MonoBehaviour 
{
	public Texture2D splash_garrivan;
	public Texture2D splash_pajak;
	public Texture2D bg;
	public Texture2D chara;
	public Texture2D logo_base;
	
	public hilight_anim hi_logo;
	public anim_move anim_logo;
	public GUISkin skin_gaib;
	
	
	public AudioClip efek_pencet;
	public AudioClip voice_opening;
	public AudioClip voice_dipersembahkan;
	public AudioSource speaker_voice;
	public AudioSource speaker_back;
	
	private float t=0;
	
	private float pencet;
	
	private float x_chara=1000;
	private bool move_chara;
	
	private float fade_sound=1;
	
	
	void  Start (){
		
	}
	
	void  Update (){
		if(t < 4)
		{
			t += Time.deltaTime;
			if(t >= 4)
			{ 
				t = 4; 
				StartCoroutine(muncul_chara());
				StartCoroutine(anim_logo.set_aktif(0.7f));
				//play sound
				StartCoroutine(set_voice());
			}else if(Input.GetKeyDown(KeyCode.Escape))
			{
				t = 4;
				StartCoroutine(muncul_chara());
				StartCoroutine(anim_logo.set_aktif(0.7f));
				//play sound
				StartCoroutine(set_voice());
				// Returning here keeps the quit check below from acting on the same key press.
				return;
			}
		}else{
			// The character slides at 5000 units per second, so starting from 1000 it reaches 0 in
			// 0.2 s; OnGUI scales the offset by s.
			if(move_chara){ if(x_chara > 0){ x_chara -= Time.deltaTime * 5000; if(x_chara < 0) x_chara = 0;} }
		if(pencet > 0){
			pencet += Time.deltaTime*7;
			if(pencet >= 3)
			{
				pencet = 3;
				Application.LoadLevel("gameAKA");
			}
		}
		}
		
			
		if(Input.GetKeyDown(KeyCode.Escape)){ Application.Quit();}
		
		// After a tap sets fade_sound below 1, it drops by one per second and scales the
		// background volume down from 0.4. At 0 it resets to 1, and the volume returns to 0.4.
		if(fade_sound < 1){fade_sound -= Time.deltaTime;
		if(fade_sound <= 0) fade_sound = 1;
		speaker_back.volume = fade_sound * 0.4f;}
	}
	
	public IEnumerator set_voice()
	{
		yield return new WaitForSeconds(0.7f);
		speaker_voice.PlayOneShot(voice_opening);
		yield return new WaitForSeconds(3);
		speaker_voice.PlayOneShot(voice_dipersembahkan);
	}
	
	public IEnumerator muncul_chara()
	{
		yield return new WaitForSeconds(0.3f);
		move_chara = true;
	}
	
	void OnGUI()
	{
		float w = Screen.width;
		float h = Screen.height;
		// The layout is authored for an 850x1280 portrait canvas; s scales it to the screen height
		// and centres it horizontally.
		float s = h/1280;
		
		Rect scr = new Rect(0,0,1,1);
		
		float px = 0;
		float py = 0;
		float res = 1;
		
		float mod_x = 0;
		float mod_y = 0;
		
		scr.width = 850*s;
		scr.height = 1280*s;
		scr.x = (w-scr.width)/2;
		scr.y = (h-scr.height)/2;
		
		if(t <= 2){GUI.DrawTexture(scr, splash_garrivan, ScaleMode.StretchToFill, true, 10.0f);}
		else if(t > 2    &&   t < 4){GUI.DrawTexture(scr, splash_pajak, ScaleMode.StretchToFill, true, 10.0f);}
		else if(t >= 4)
		{
			GUI.DrawTexture(scr, bg, ScaleMode.StretchToFill, true, 10.0f);
			if(move_chara)
			{scr.x = (w-scr.width)/2 + x_chara*s;
			GUI.DrawTexture(scr, chara, ScaleMode.StretchToFill, true, 10.0f);}
			if(anim_logo.siap)
			{
				res = 1;
				mod_x = 0;
				mod_y = 0;
				if(anim_logo.finished)
				{
					// The press animation runs pencet from 0.01 to 3. Up to 1 the logo shrinks
					// toward 80%, then grows back; for example, pencet 2 gives 1-(0.5)*0.2 = 0.9.
					if(pencet > 0)
						{if(pencet <= 1) res = 1-pencet*0.2f;
						else res = 1-((3-pencet)/2)*0.2f;}
				}else if(anim_logo.t > 0)
				{
					res = anim_logo.scale;
					mod_x = anim_logo.pos_x*s;
					mod_y = anim_logo.pos_y*s;
				}
				
				scr.width = 750.0f*s*res;	scr.height = 492.0f*s*res;
				px = w/2 + mod_x;	py = 857.3f*s + mod_y;
				scr.x = px - scr.width/2;
				scr.y = py - scr.height/2;
				GUI.DrawTexture(scr, logo_base, ScaleMode.StretchToFill, true, 10.0f);
				GUI.DrawTexture(scr, hi_logo.tex_hi, ScaleMode.StretchToFill, true, 10.0f);
				
				if(pencet == 0 && anim_logo.finished)
				{
					scr.width = 850*s;	scr.height = 1280*s;
					scr.x = (w-scr.width)/2;	scr.y = (h-scr.height)/2;
					GUI.skin = skin_gaib;
					// An invisible full-canvas button, styled by skin_gaib, catches the tap;
					// setting pencet to 0.01 starts the press animation in Update.
					if(GUI.Button(scr, "")){ 
						pencet = 0.01f;
						speaker_voice.PlayOneShot(efek_pencet);
						fade_sound = 0.98f;
						}
				}
			}
		}
		
	}
}
