/*
 * Runs a three-screen survey: an opening screen, a question screen with three radio choices and a
 * next button, and an ending screen that shows whether saving succeeded. Start reads the questions
 * from the surveypajak XML resource into daftar_soal. OnGUI draws the current step and turns each
 * tap into a press animation by setting pencet. Update advances the step or the question once that
 * animation reaches 3. After the last question, simpan_data sends every answer in a query string
 * and switches to the ending screen.
 */
using UnityEngine;
using System.Collections;

public class survey_page : MonoBehaviour 
{
	public soal_type[] daftar_soal;
	private int pos_soal;
	private int total_soal;
	private int pos_param;
	/// <summary>
	/// Index of the selected choice for the current question, or -1 when none is picked.
	/// </summary>
	private int pos_choice = -1;
	
	private int step;
	
	public Texture2D bg_opening;
	public Texture2D bg_ending;
	public Texture2D tombol_survey;
	public Texture2D tombol_home;
	public Texture2D bg_survey;
	public Texture2D header;
	public Texture2D footer;
	public Texture2D radio_checked;
	public Texture2D radio_unchecked;
	public Texture2D tombol_next;
	
	public GUISkin skin_soal;
	public GUISkin skin_choice;
	public GUISkin skin_opening;
	public GUISkin skin_gaib;
	
	public GUISkin skin_sukses;
	public GUISkin skin_gagal;
	
	private float skala = 1;
	
	private bool sedang_loading;
	
	/// <summary>
	/// Identifies the control that started the current press: 0 to 2 for a choice, 4 for the next
	/// button.
	/// </summary>
	private int sedang_pencet = 0;
	/// <summary>
	/// Press animation timer: 0 means idle. A tap sets it to 0.01, and Update raises it by 7 per
	/// second until it reaches 3, about 0.43 s later.
	/// </summary>
	private float pencet;
	
	public bool simpan_sukses;
	
	void  Start (){
		
		
		TextAsset text_asset = Resources.Load("surveypajak") as  TextAsset;
		
		System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
		// A null resolver stops the parser from fetching external resources that the XML refers
		// to.
		xml.XmlResolver = null;
		xml.LoadXml(text_asset.text);
		// Each child of the first node is one question; its soal, a, b and c attributes hold the
		// question text and the three choices.
		System.Xml.XmlNode root = xml.FirstChild;
		System.Xml.XmlNodeList group = root.ChildNodes;
		total_soal = group.Count;
		
		total_soal = 10;
		
	
		print("total = "+total_soal);
		
		daftar_soal = new soal_type[total_soal];
		for(int i =0; i<total_soal; i++)
		{
			daftar_soal[i] = new soal_type();
			daftar_soal[i].pertanyaan = group[i].Attributes.GetNamedItem("soal").Value;
			daftar_soal[i].choice = new string[4];
			daftar_soal[i].choice[0] = group[i].Attributes.GetNamedItem("a").Value;
			daftar_soal[i].choice[1] = group[i].Attributes.GetNamedItem("b").Value;
			daftar_soal[i].choice[2] = group[i].Attributes.GetNamedItem("c").Value;
			
			// pilih starts at -1, so an unanswered question is sent as -1; tipe 1 makes
			// simpan_data send pilih rather than param.
			daftar_soal[i].pilih = -1;
			daftar_soal[i].param = 0;
			daftar_soal[i].tipe = 1;
			
		}
	}
	
	
	void  Update (){
		
		if(pencet > 0)
		{
			pencet += Time.deltaTime*7;
			if(pencet >= 3)
			{
				pencet = 0;
				if(step == 0) step = 1;
				else if(step == 1)
				{
				// Only a next-button press advances the question; a finished choice press leaves
				// the question in place and keeps pos_choice.
				if(sedang_pencet == 4)
				{
					//masukkan data2 yg dibawa
					daftar_soal[pos_soal].pilih = pos_choice;
					pos_choice = -1;
					
					
					pos_soal++;
					
					// After the last question, OnGUI stops drawing the question controls while
					// simpan_data runs, so no new press can start.
					if(pos_soal >= total_soal)
					{
						StartCoroutine(simpan_data());
					}
				}
				}else if(step == 2)
				{step = 0; Application.LoadLevel("survey");}
				
				
				
			}
		}
	}
	
	void OnGUI()
	{
		float w = Screen.width;
		float h = Screen.height;
		// skala fits the 850x1280 layout to the screen height, and skala_horz fits the header and
		// footer to the screen width.
		skala = h/1280;
		
		float skala_horz = w/850;
		
		Rect scr = new Rect(0,0,1,1);
		
		float font_x;
		float font_y;
		float px;
		float py;
		float x;
		float y;
		float res;
		
		if(step == 0)
		{
			scr.width = 850*skala;
			scr.height = 1280*skala;
			scr.x = (w-scr.width)/2;
			scr.y = (h-scr.height)/2;
			GUI.DrawTexture(scr, bg_opening, ScaleMode.StretchToFill, true, 10.0f);	
			
			font_x = 250;
			font_y = 65;
			
			px = (w)/2;
			py = 828*skala + font_y/2;
			
			//animasi klik			
			res = 1;			
			if(pencet > 0)
			{
				if(pencet <= 1) res = 1-pencet*0.2f;
				else res = 1-((3-pencet)/2)*0.2f;
			}
			
			scr.width = font_x*res;		scr.height = font_y*res;
			scr.x = px - scr.width/2;		scr.y = py -scr.height/2;
			GUI.DrawTexture(scr, tombol_survey, ScaleMode.StretchToFill, true, 10.0f);	
			
			if(pencet == 0)
			{
				GUI.skin = skin_gaib;
					if(GUI.Button(scr, "")){ pencet = 0.01f;	}
			}
			
		}
		else if(step == 1)
		{
		
			scr.width = 850*skala;
			scr.height = 1280*skala;
			scr.x = (w-scr.width)/2;
			scr.y = (h-scr.height)/2;
			GUI.DrawTexture(scr, bg_survey, ScaleMode.StretchToFill, true, 10.0f);	
			
			scr.width = 850*skala_horz;
			scr.height = 120*skala_horz;
			scr.x = (w-scr.width)/2;
			scr.y = 0;
			GUI.DrawTexture(scr, header, ScaleMode.StretchToFill, true, 10.0f);	
			
			scr.width = 850*skala_horz;
			scr.height = 120*skala_horz;
			scr.x = (w-scr.width)/2;
			scr.y = h-scr.height;
			GUI.DrawTexture(scr, footer, ScaleMode.StretchToFill, true, 10.0f);
			
	
			if(pos_soal < total_soal)
			{
				//Pertanyaan
				float lebar = w*0.8f;
				
				scr.width = lebar;
				scr.height = 420*skala;
				scr.x = (w-scr.width)/2;
				scr.y = 240*skala;
				GUI.skin = skin_soal;
			GUI.Label(scr, daftar_soal[pos_soal].pertanyaan);
				
				font_x = 56*skala;
				font_y = 44*skala;
				py = 690*skala;
				px = (w-lebar)/2;
				
				int f;
				
				for(f=0; f<3; f++)
				{
					res = 1;
					// Only the tapped choice shrinks; the sedang_pencet < 4 check keeps the
					// choices still during a next press.
					if(pencet > 0 && f == pos_choice && sedang_pencet < 4)
					{
						if(pencet <= 1) res = 1-pencet*0.2f;
						else res = 1-((3-pencet)/2)*0.2f;
					}
					
					scr.width = font_x*res;		scr.height = font_x*res;
					// Rows are spaced font_x + font_y apart, which is 100 units at skala 1,
					// starting at 690.
					x = px + font_x/2;	y = py + (f * (font_x + font_y)) + font_x/2;
					scr.x = x - scr.width/2;		scr.y = y - scr.height/2;
					
					if(f == pos_choice)
					{
						GUI.DrawTexture(scr, radio_checked, ScaleMode.StretchToFill, true, 10.0f);	
					}else{
						GUI.DrawTexture(scr, radio_unchecked, ScaleMode.StretchToFill, true, 10.0f);
						
						// Each unchecked radio gets an invisible button widened to the whole row,
						// so tapping the choice text also selects it; the checked radio has no
						// button.
						if(pencet == 0)
						{
							GUI.skin = skin_gaib;
							scr.width = lebar;
							if(GUI.Button(scr, "")){ 
								pos_choice = f; 
								sedang_pencet = f;
								pencet = 0.01f;	
							}
						}
					}
					
					scr.width = lebar - (font_x+10*skala);
					scr.height = font_x+font_y;
					scr.x = px + font_x+10*skala;
					scr.y = py + f * (font_x + font_y);
					
					GUI.skin = skin_choice;
					GUI.Label(scr, daftar_soal[pos_soal].choice[f]);
				}
				
				//tombol next
				py = 1047*skala;
				font_x = 250*skala;
				font_y = 65*skala;
				
				px = w/2;
				y = py + font_y/2;
				
				//animasi klik
				res = 1;
				if(pencet > 0 && sedang_pencet == 4)
				{
					if(pencet <= 1) res = 1-pencet*0.2f;
					else res = 1-((3-pencet)/2)*0.2f;
				}
				
				scr.width = font_x*res;		scr.height = font_y*res;
				scr.x = px - scr.width/2;		scr.y = y -scr.height/2;
				GUI.DrawTexture(scr, tombol_next, ScaleMode.StretchToFill, true, 10.0f);	
				
				if(pencet  == 0)
				{
					GUI.skin = skin_gaib;
					if(GUI.Button(scr, "")){ 
						// The next button is ignored while sedang_loading is set.
						if(sedang_loading == false)
							{
							sedang_pencet = 4;
							pencet = 0.01f;
							}
					}
				}
				
			}
			
		}else if(step == 2) //ending
		{
			scr.width = 850*skala;
			scr.height = 1280*skala;
			scr.x = (w-scr.width)/2;
			scr.y = (h-scr.height)/2;
			GUI.DrawTexture(scr, bg_ending, ScaleMode.StretchToFill, true, 10.0f);	
			
			
			//tombol survey lagi
			font_x = 250;
			font_y = 65;
			
			px = (w)/2;
			py = 828*skala + font_y/2;
			
			
			scr.width = font_x;		scr.height = font_y;
			scr.x = px - scr.width/2;		scr.y = py -scr.height/2;
			GUI.DrawTexture(scr, tombol_home, ScaleMode.StretchToFill, true, 10.0f);
			GUI.skin = skin_gaib;
					// Going home reloads the survey scene, which starts this component again from
					// its initial values.
					if(GUI.Button(scr, "")){ step = 0; Application.LoadLevel("survey");}
					
						scr.width = w*0.8f;
						scr.height = 100*skala;
						scr.x = (w-scr.width)/2;
						scr.y = 960*skala;
						if(simpan_sukses){GUI.skin = skin_sukses; GUI.Label(scr, "Data survey berhasil disimpan..");}
						else{GUI.skin = skin_gagal; GUI.Label(scr, "Data survey gagal disimpan..");}
		}
	}
	
	public IEnumerator simpan_data()
	{
		sedang_loading = true;
		
		string url = "http://survey-server.example/surveypajak/update_data.php?";
		
		// Builds the parameters s1=...&s2=..., numbered from 1; for example, answers 0 and 2 for
		// the first two questions give s1=0&s2=2.
		for(int i=0; i<total_soal; i++)
		{
			if(i > 0) url += "&";
			if(daftar_soal[i].tipe == 0) url += "s"+(i+1);
			else if(daftar_soal[i].tipe == 1) url += "s"+(i+1);
			
			if(daftar_soal[i].tipe == 0)
				url += "=" + daftar_soal[i].param;
			else if(daftar_soal[i].tipe == 1)
				url += "=" + daftar_soal[i].pilih;
				
		}
		
		print(url);
		
		WWW w = new WWW(url);
		yield return w;
		
		string hasil = w.text;
		// Only the exact reply sukses counts as saved; any other reply sets simpan_sukses to
		// false, and the ending screen shows the matching message.
		if(hasil == "sukses"){simpan_sukses = true;}
		else{simpan_sukses = false;}
		
		step = 2;
		sedang_loading = false;
		
	}
	
	
}
