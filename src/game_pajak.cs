/*
 * Runs a four-choice quiz game show: questions for each level are read from an XML resource, three
 * per level are asked in shuffled order, and each must be answered against a 30-second timer.
 * Update drives a numeric step state machine (camera intro, quiz, ending screens) and advances
 * per-frame tweens. OnGUI draws every screen from the same shared fields and turns clicks into a
 * short press animation, which Update then resolves into an action. Coroutines sequence host
 * animations, voice clips, the score count-up and the staggered slide-in and slide-out of the four
 * answer buttons. end_anim continues the sequence after the host's jump-in or jump-out, then
 * either moves to the next question or pans the camera to the host for the ending.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

[System.Serializable]
public class game_pajak : MonoBehaviour {

/// <summary>
/// Zero-based index into the XML level nodes; it also scales the reward, since each correct answer
/// adds (level+1)*1000 points.
/// </summary>
public int level;
/// <summary>
/// Rebuilt by start_game from the current level's XML node; questions are reached through
/// daftar_index, not in file order.
/// </summary>
public soal_type[] daftar_soal;

//pos_soal:
//-1 = nunggu mencet play
public int pos_soal;

/// <summary>
/// Only this many questions of the shuffled list are asked per level, so each level node needs at
/// least this many question children for daftar_index[pos_soal] to stay in range.
/// </summary>
public int total_soal;

public host_anim host_jumpin;
public host_anim host_jumpout;
public host_anim host_benar;
public host_anim host_salah;
public host_anim host_timeout;
public hilight_anim hi_logo;

/// <summary>
/// One highlight per answer row; entries 0 and 1 are also drawn over the popup buttons on the level
/// and ending screens.
/// </summary>
public hilight_anim[] hi_tombol;

/// <summary>
/// Entries 0 to 2 animate the three stars on the level screen, and entry 3 animates the main panel,
/// which is reused for the ending panels.
/// </summary>
public anim_move[] anim_level;
public anim_popup popup_level;
public Animation anim_stage;
public anim_popup popup_ok;
public anim_popup popup_cancel;

int pos_param;
/// <summary>
/// Index of the clicked answer, or -1 when none; a timeout leaves it at -1, so jawab finds no match
/// with any answer index from 0 to 3.
/// </summary>
int pos_choice = -1;

/// <summary>
/// 0 is the opening camera move, 1 covers the level screen and the quiz, and 2 and 3 select the two
/// ending screens drawn by OnGUI.
/// </summary>
public int step;

private float skala = 1;
bool sedang_loading;
/// <summary>
/// Which button the running press animation belongs to: 1 and 2 are the popup buttons, 3 is the
/// fifty-fifty button and 4 is an answer row.
/// </summary>
int sedang_pencet;
/// <summary>
/// Press animation progress: 0 means idle, OnGUI starts it at 0.01, and Update runs it up to 3
/// before firing the action for sedang_pencet.
/// </summary>
float pencet;

/// <summary>
/// Number of level nodes in the XML; next_level compares level against it to detect the last level.
/// </summary>
int total_level = 1;

public Texture2D bg_opening;
public Texture2D bg_ending;
public Texture2D tombol_survey;
public Texture2D tombol_home;
public Texture2D bg_benar;
public Texture2D bg_salah;
public Texture2D bg_survey;
public Texture2D header;
public Texture2D footer;
public Texture2D radio_checked;
public Texture2D radio_unchecked;
public Texture2D tombol_next;
public Texture2D footer_end;
public Texture2D form_ending;
public Texture2D tempat_soal;
public Texture2D logo_game;
public Texture2D tempat_score;
public Texture2D tempat_timer;
public Texture2D tex_host;
public Texture2D gocap_enable;
public Texture2D gocap_disable;
public Texture2D bg_level;
public Texture2D bintang_level;
public Texture2D[] fore_level;
public Texture2D[] angka_choice;
public Texture2D anugerah_bijak;
public Texture2D timer_warning;
public GUISkin skin_soal;
public GUISkin skin_choice;
public GUISkin skin_opening;
public GUISkin skin_gaib;
public GUISkin skin_sukses;
public GUISkin skin_gagal;
public GUISkin skin_timer;
public GUISkin skin_tombol;
public GUISkin skin_score;

/// <summary>
/// Shuffled order of question indices; pos_soal indexes this array, and the value found there
/// indexes daftar_soal.
/// </summary>
int[] daftar_index;
/// <summary>
/// Horizontal offset of each answer row as a fraction of screen width: 1 is fully off screen and 0
/// is in place.
/// </summary>
float[] v_geser = new float[4];
/// <summary>
/// Direction sign per row; rows 0 and 2 enter from the right and rows 1 and 3 from the left, and
/// the sign flips before a row slides out.
/// </summary>
float[] a_geser = new float[4];
/// <summary>
/// Remaining delay in seconds before each row starts moving, which staggers the rows.
/// </summary>
float[] siap_geser = new float[4];
/// <summary>
/// -1 slides rows in, 1 slides the rows marked in boleh_keluar out, and 0 leaves them still.
/// </summary>
float mode_geser = 0;
float itv_geser = 0.1f;

int score;

public Transform acu_cam;
public Animation anim_host;
public GameObject wajah_sedih;
public GameObject wajah_senang;
/// <summary>
/// 1 while the camera pans to the host for the ending, -1 while it pans back to the monitor, 0
/// otherwise; the quiz screen is drawn only at 0.
/// </summary>
public int sedang_panning = 0;
public Transform host_transform;

public AudioClip[] voice_benar;
public AudioClip[] voice_salah;
public AudioClip voice_silahkan;
public AudioClip voice_naik_level;
public AudioClip voice_yang_benar;
public AudioClip voice_bintang_pajak;
public AudioClip voice_tepuk_tangan;

public AudioClip efek_silahkan;
public AudioClip efek_benar;
public AudioClip efek_salah;
public AudioClip efek_pencet;
public AudioClip efek_wui;
public AudioClip efek_tuing;
public AudioClip efek_score;

public AudioClip next_song;

public AudioClip song_awal;
public AudioClip song_soal;
public AudioClip efek_metronom;

public AudioSource speaker_voice;
public AudioSource speaker_efek;
public AudioSource speaker_efek2;
public AudioSource speaker_back;

private bool simpan_sukses;

private bool jawaban_betul;
/// <summary>
/// True once the host is on screen for the current question, either from the timeout warning or
/// from the answer sequence; next_soal clears it.
/// </summary>
private bool host_sudah_keluar = false;
/// <summary>
/// Tells end_anim why the host jumped in: "timeout" for the low-time warning, "jump jawab" to show
/// the answer result.
/// </summary>
private string state_host="";

/// <summary>
/// Seconds left for the current question; next_soal resets it to 30, and what is left at a click is
/// added to total_timer.
/// </summary>
private float timer = 30;
private bool timer_aktif = false;
/// <summary>
/// The fifty-fifty aid; it is cleared on use and restored only by start_game, so it can be used
/// once per level.
/// </summary>
private bool punya_gocap = true;
/// <summary>
/// False for rows already removed by the fifty-fifty, so geser_out does not slide them out a second
/// time.
/// </summary>
private bool[] belum_out = new bool[4];
/// <summary>
/// Marks the rows that may move while mode_geser is 1; the others stay where they are.
/// </summary>
private bool[] boleh_keluar = new bool[4];

/// <summary>
/// 1 means no fade; any value below 1 makes Update lower the background music volume until it
/// reaches 0.
/// </summary>
private float fade_sound = 1;

private XmlDocument xmldoc;

/// <summary>
/// Accumulates seconds below the 10-second mark; it wraps at 1 to play a tick, and OnGUI uses
/// 1-metronom as the warning alpha.
/// </summary>
private float metronom;
/// <summary>
/// Score before the last award; OnGUI shows score_lama plus the gain times anim_score/1000, so 0 to
/// 1000 is the count-up progress.
/// </summary>
private int score_lama = 1000;
private float anim_score = 1000;
private float footer_up = 1;

// Use this for initialization
public void Start(){
	// Load the question set from Resources; the root's children are levels, and each level's
	// children are questions with soal, a to d and jawaban attributes.
	TextAsset xmlfile = Resources.Load("soal_aka") as TextAsset;
	xmldoc = new XmlDocument();
	xmldoc.LoadXml(xmlfile.text);
	
	total_level = xmldoc.FirstChild.ChildNodes.Count;
	
	step = 0;
	
	level = 0;
	pos_soal = -1;
	total_soal = 3;
	
	timer_aktif = false;
	mode_geser = 0;
	// Speeds on the stage and host clips set how long the intro and the pans take; step 0 ends
	// based on the remaining time of "establish".
	anim_stage["establish"].speed = 1.5f;
	anim_stage["pan to host"].speed = 0.75f;
	anim_stage["pan to monitor"].speed = 0.75f;
	anim_host["senang"].speed = 1;
	anim_host["sedih"].speed = 0.5f;
	// Applause plays 2.5 s in: 0.5 s of set_voice's common wait plus 2 s in its "tepuk tangan"
	// branch.
	StartCoroutine(set_voice("tepuk tangan"));
}

public void start_game(){
	XmlNode nodexml = xmldoc.FirstChild;
	// Question nodes of the current level; level must be below total_level here.
	XmlNodeList list_soal = nodexml.ChildNodes[level].ChildNodes;
	int count = list_soal.Count;
	daftar_soal = new soal_type[count];
	daftar_index = new int[count];
				
	for (int i=0;i<count;i++){
		daftar_soal[i] = new soal_type();
		daftar_soal[i].pertanyaan = list_soal[i].Attributes.GetNamedItem("soal").Value;
		daftar_soal[i].choice = new string[4];
		daftar_soal[i].choice[0] = list_soal[i].Attributes.GetNamedItem("a").Value;
		daftar_soal[i].choice[1] = list_soal[i].Attributes.GetNamedItem("b").Value;
		daftar_soal[i].choice[2] = list_soal[i].Attributes.GetNamedItem("c").Value;
		daftar_soal[i].choice[3] = list_soal[i].Attributes.GetNamedItem("d").Value;
		// The XML answer is 1-based, so "3" becomes index 2 and matches the choice from attribute
		// "c".
		daftar_soal[i].jawaban = int.Parse(list_soal[i].Attributes.GetNamedItem("jawaban").Value)-1;
		daftar_soal[i].pilih = -1;
		daftar_soal[i].param = 0;
		
		daftar_index[i] = i;
	}
	// Start from the identity order and shuffle it, so the first total_soal entries are a random
	// selection of this level's questions.
	daftar_index = (int[]) shuffle((UnityScript.Lang.Array)daftar_index).ToBuiltin(typeof(int));
	for (int i=0;i<4;i++){
		v_geser[i] = 1;
		// Rows alternate entry sides so that the staggered slide-in crosses from both edges.
		a_geser[i] = (i == 0 || i == 2) ? 1 : -1;
		// Delays of 0, 0.1, 0.2 and 0.3 s, so row 3 always finishes last, which Update relies on
		// to end the slide-in.
		siap_geser[i] = i*itv_geser;
		belum_out[i] = true;
	}
	mode_geser = -1;
	pos_soal = 0;
	punya_gocap = true;
}

/// <summary>
/// Swaps each position from the end with a random position at or before it; the elements must be
/// ints because of the cast during the swap.
/// </summary>
public UnityScript.Lang.Array shuffle(UnityScript.Lang.Array array){
	int i=array.length, tmp=0,j=0;
	while (i != 0) {
	    // Random.Range(0,100) gives 0 to 99, so j is 0 to i-1; with i=3 and a roll of 70, j =
	    // 210/100 = 2.
	    j = (int)Mathf.Floor(Random.Range(0, 100)*i/100);
	    i--;
	    tmp = (int) array[i];
	    array[i] = array[j];
	    array[j] = tmp;
	}
	return array;
}

public void Update(){
	
	// Press animation: shrink and regrow the pressed button, then act once pencet reaches 3, about
	// 0.43 s at 7 units per second.
	if(pencet>0){
		// 0.01f is exactly the value OnGUI writes, so the click sound plays only on the first
		// frame of a press.
		if(pencet==0.01f) speaker_efek.PlayOneShot(efek_pencet);
		pencet += Time.deltaTime*7;
		// Reset before dispatching, so a new press can begin while the action's coroutines run.
		if(pencet>=3){
			pencet = 0;
			if(step==0){
				step = 1;
				for(int i=0;i<3;i++){
					StartCoroutine(
						anim_level[i].set_aktif(0.1f+i*0.25f)
					);
				}

				StartCoroutine(
					anim_level[3].set_aktif(1.25f)
				);
				
				StartCoroutine(
					popup_level.set_aktif(2)
				);
				
			}
			else if (step==1){
				// 2 is the level screen's play button, 3 the fifty-fifty and 4 an answer row; the
				// last two were set up with timer_aktif already false.
				if(sedang_pencet==2) start_game();
				if(sedang_pencet==3) StartCoroutine(
						gocapgocap());
				if(sedang_pencet==4) StartCoroutine(
						jawab());
			}
			else if (step==2){
				// Both ending screens map 1 to reloading the scene and 2 to quitting.
				if(sedang_pencet==1){
					step=0;
					Application.LoadLevel("gameAKA");
				}
				if(sedang_pencet==2){
					Application.Quit();	
				}
			}
			else if (step==3){
				if(sedang_pencet==1){
					step=0;
					Application.LoadLevel("gameAKA");
				}
				if(sedang_pencet==2){
					Application.Quit();	
				}
			}
		}
	}
	
	// Keep this object at the animated camera anchor until the establishing shot has less than 2 s
	// left, then show the level screen.
	if(step==0){
		transform.position = acu_cam.position;
		// Comparing remaining clip time makes the switch independent of the clip's speed, set to
		// 1.5 in Start.
		if(anim_stage["establish"].length - anim_stage["establish"].time < 2){
			host_transform.Rotate(0,90,0);
			step = 1;
			for(int i=0;i<3;i++){
				StartCoroutine(
					anim_level[i].set_aktif(0.1f+i*0.25f)
				);
			}

			StartCoroutine(
				anim_level[3].set_aktif(0.65f)
			);
			
			StartCoroutine(
				popup_level.set_aktif(1.2f)
			);
		}
	}
	
	if(step==1){
		
		// The countdown runs only while timer_aktif, which is false during slides, the host
		// sequences and the press animation.
		if(timer_aktif==true && timer>0){
			timer -= Time.deltaTime;
			if(timer<10){
				// The first frame under 10 s brings the host in once with state "timeout";
				// end_anim then swaps to the timeout pose.
				if(!host_sudah_keluar){
					host_sudah_keluar = true;
					state_host = "timeout";
					host_jumpin.set_tampil();
				}
				// Always true after the wrap to 0, so a tick plays once per second while under 10
				// s.
				if(metronom<1){
					metronom += Time.deltaTime;
					if(metronom>=1){
						metronom = 0;
						speaker_efek.PlayOneShot(efek_metronom,0.45f);
					}
				}
			}
			// A timeout counts as an unanswered question: pos_choice -1 goes to jawab, which marks
			// it wrong.
			if(timer<0){
				timer = 0;
				timer_aktif = false;
				pos_choice = -1;
				StartCoroutine(
					jawab()
				);
			}
		}	
		// Each row waits out its siap_geser delay, then moves at 5 screen widths per second,
		// taking 0.2 s for a full slide.
		if(mode_geser!=0){
			float itv = 5;	
			for(int i=0;i<4;i++){
				if(siap_geser[i]>0){
					siap_geser[i] -= Time.deltaTime;
					if(siap_geser[i]<0) siap_geser[i] = 0;	
				} else {
					if(mode_geser==-1){
						v_geser[i] -= Time.deltaTime*itv;
						if(v_geser[i]<0){
							v_geser[i] = 0;
							// Row 3 has the longest delay, so it arriving ends the slide-in; only
							// then does the timer start and the "silahkan" prompt play.
							if(i==3){
								mode_geser = 0;
								print("geser in");
								timer_aktif = true;
								StartCoroutine(
									set_voice("silahkan")
								);
							}
						}
					} else if (mode_geser==1){
						// Rows not marked in boleh_keluar stay in place, which keeps the correct
						// answer visible when a wrong answer is revealed.
						if(boleh_keluar[i]){
							v_geser[i] += Time.deltaTime*itv;
							if(v_geser[i]>1){
								v_geser[i] = 1;
								if(i==3) mode_geser = 0;
							}
						}
					}
				}
			}
		}
		
		// When the pan to the host has finished, show the step 3 ending; the last answer being
		// correct adds the extra voice line.
		if(sedang_panning == 1 && !anim_stage.IsPlaying("pan to host")){
			sedang_panning = 0;
			if(jawaban_betul){
				step = 3;
				StartCoroutine(set_voice("bintang pajak"));
				StartCoroutine(ending_kalah());
			} else {
				step = 3;
				StartCoroutine(ending_kalah());
			}
		}
		if(sedang_panning == -1 && !anim_stage.IsPlaying("pan to monitor")){
			sedang_panning = 0;
			next_level();
		}
		// show_betul starts at 0.01 from zoom_out_betul and rises to 1 in about 0.66 s, driving
		// the reveal animation in OnGUI.
		if(show_betul>0){
			show_betul += Time.deltaTime*1.5f;
			if(show_betul>1){
				show_betul = 1;
			}
		}
		
		// During the quiz the count-up takes 1 s; when it ends, the looping score sound is stopped
		// and a closing sound plays.
		if(anim_score<1000){
			anim_score += Time.deltaTime*1000;
			if(anim_score>1000) {
				anim_score = 1000;
			
				speaker_efek2.loop = false;
				speaker_efek2.Stop();
				speaker_efek.PlayOneShot(efek_tuing);
			}
		}
	}

	if(step==2 || step==3){
		
		// On the ending screens the count-up is slower, about 3.3 s, and sudah_score is set so
		// OnGUI shows exact final values.
		if(anim_score<1000){
			anim_score += Time.deltaTime*300;
			if(anim_score>1000) {
				sudah_score = true;
				anim_score = 1000;
			
				speaker_efek2.loop = false;
				speaker_efek2.Stop();
				speaker_efek.PlayOneShot(efek_tuing);
			}
		}
		
		if(footer_up<1){
			footer_up += Time.deltaTime;
			if(footer_up>1) footer_up = 1;
		}
	}
	
	// Fades the music over about a second; at 0 it loads the queued next_song once (otherwise no
	// clip) and restores full volume.
	if(fade_sound<1){
		fade_sound -= Time.deltaTime;
		if(fade_sound<=0){
			fade_sound = 1;
			if(next_song){
				speaker_back.clip = next_song;
				next_song = null;
			} else speaker_back.clip = null;
		}
		speaker_back.volume = fade_sound*0.5f;
	}
	
	if(Input.GetKeyDown(KeyCode.Escape)) Application.Quit();
}

/// <summary>
/// Shows the ending panel, waits 3 s, starts the score count-up with its looping sound, then after
/// 2 more s pops in both buttons.
/// </summary>
public IEnumerator ending_kalah(){
	StartCoroutine(
		anim_level[3].set_aktif(1)
	);
	yield return new WaitForSeconds(3);
	anim_score = 0;
	speaker_efek2.loop = true;
	speaker_efek2.clip = efek_score;
	speaker_efek2.Play();
	yield return new WaitForSeconds(2);
	
	StartCoroutine(
		popup_ok.set_aktif(0.5f)
	);
	StartCoroutine(
		popup_cancel.set_aktif(0.7f)
	);
}

/// <summary>
/// Fifty-fifty: collect the three wrong indices, shuffle them, and slide the first two out.
/// </summary>
public IEnumerator gocapgocap(){
	int[] sortir = new int[3];
	int jj = 0;
	for(int i=0;i<4;i++){
		// The jj guard keeps sortir at three entries; e.g. with answer 2, sortir starts as
		// {0,1,3}.
		if(i!=daftar_soal[daftar_index[pos_soal]].jawaban && jj < 3){
			sortir[jj] = i;
			jj++;
		}
	}		
	sortir = (int[]) shuffle((UnityScript.Lang.Array)sortir).ToBuiltin(typeof(int));
	float itv = 0;
	for(int i=0;i<4;i++){
		// With sortir shuffled to {3,0,1}, rows 0 and 3 leave with delays 0 and 0.1 s, and rows 1
		// and 2 stay.
		if(i == sortir[0] || i == sortir[1]){
			belum_out[i] = false;
			v_geser[i] = 0;
			a_geser[i] = a_geser[i]*-1;
			siap_geser[i] = itv*itv_geser;
			itv += 1;
			boleh_keluar[i] = true;
		} else boleh_keluar[i] = false;
	}
	punya_gocap = false;
	mode_geser = 1;
	// itv is 2 here, so the wait is 0.5 s, longer than the last row's 0.1 s delay plus its 0.2 s
	// slide; then the timer resumes.
	yield return new WaitForSeconds(itv*0.25f);
	mode_geser = 0;
	timer_aktif = true;
}

/// <summary>
/// Judges the answer, then either plays the result sequence at once if the host is already on
/// screen, or brings the host in and lets end_anim play it.
/// </summary>
public IEnumerator jawab(){
	
	jawaban_betul = pos_choice == daftar_soal[daftar_index[pos_soal]].jawaban;
	// i_betul records the correct row so geser_out keeps it and OnGUI can run the reveal on it.
	if(!jawaban_betul) i_betul = daftar_soal[daftar_index[pos_soal]].jawaban;
	
	timer_aktif = false;
	
	
	// Both branches mirror end_anim's "jump jawab" path, except that the wrong-answer pause here
	// is 3 s instead of 5 s.
	if (host_sudah_keluar){
		host_timeout.tampil = false;
		if(jawaban_betul){
			StartCoroutine(set_voice("benar"));
			host_benar.set_tampil();
			yield return new WaitForSeconds(2);
			score_lama = score;
			// Example: a correct answer on level 1 adds 2000; score_lama keeps the old value for
			// the count-up.
			score += (level+1)*1000;
			anim_score = 0;
			speaker_efek2.loop = true;
			speaker_efek2.clip = efek_score;
			speaker_efek2.Play();
			StartCoroutine(geser_out());
			yield return new WaitForSeconds(1);
			host_benar.tampil = false;
			host_jumpout.set_tampil();
		} else {
			StartCoroutine(set_voice("salah"));
			host_salah.set_tampil();
			yield return new WaitForSeconds(3);
			
			// The correct row is revealed 1 s after zoom_out_betul starts, and the other rows
			// slide out 1 s later.
			StartCoroutine(set_voice("yang benar adalah"));			yield return new WaitForSeconds(2);
			StartCoroutine(zoom_out_betul());
			yield return new WaitForSeconds(1);
			StartCoroutine(geser_out());
			
			yield return new WaitForSeconds(2);
			host_salah.tampil = false;
			host_jumpout.set_tampil();
		}
	} else {
		// With the host not yet shown, the result sequence waits for end_anim("jumpin") to see
		// this state.
		state_host = "jump jawab";
		host_jumpin.set_tampil();
	}
}

/// <summary>
/// show_betul must be above 0 for Update to advance it, so it starts at 0.01.
/// </summary>
public IEnumerator zoom_out_betul(){
	yield return new WaitForSeconds(0.5f);
	speaker_efek.PlayOneShot(efek_wui);
	show_betul = 0.01f;
	yield return new WaitForSeconds(0.75f);
	speaker_efek.PlayOneShot(efek_tuing);
}

public Texture2D score_benar;
public Texture2D score_gagal;

public float total_timer;
public bool sudah_score;
/// <summary>
/// Slides out every row still on screen, except the correct one after a wrong answer, using the
/// same stagger and wait as gocapgocap.
/// </summary>
public IEnumerator geser_out(){
	float itv = 0;
	for(int i=0;i<4;i++){
		if(belum_out[i]){
			// i_betul is -1 after a correct answer, so this exception only applies to wrong
			// answers.
			if(!jawaban_betul && i==i_betul){
				boleh_keluar[i] = false;
			} else {
				v_geser[i] = 0;
				a_geser[i] = a_geser[i]*-1;
				siap_geser[i] = itv*itv_geser;
				itv += 1;
				boleh_keluar[i] = true;
			}
		} else boleh_keluar[i] = false;
	}
	mode_geser = 1;
	yield return new WaitForSeconds(itv*0.25f);
	mode_geser = 0;
}

public float show_betul = 0;
int i_betul = -1;

	/// <summary>
	/// Continues after a host jump animation: "jumpin" either plays the result or switches to the
	/// timeout pose, and "jumpout" moves on.
	/// </summary>
	public IEnumerator end_anim(string id){
		if(id=="jumpin"){
			if(state_host=="jump jawab"){
				yield return new WaitForSeconds(0.2f);
				host_jumpin.tampil = false;
				if(jawaban_betul){
					StartCoroutine(set_voice("benar"));
					host_benar.set_tampil();
					yield return new WaitForSeconds(2);
					score_lama = score;
					score += (level+1)*1000;
					anim_score = 0;
					speaker_efek2.loop = true;
					speaker_efek2.clip = efek_score;
					speaker_efek2.Play();
					StartCoroutine(geser_out());
					yield return new WaitForSeconds(1);
					host_benar.tampil = false;
					host_jumpout.set_tampil();
				} else {
					StartCoroutine(set_voice("salah"));
					host_salah.set_tampil();
					yield return new WaitForSeconds(5);
					StartCoroutine(set_voice("yang benar adalah"));
					yield return new WaitForSeconds(2);
					StartCoroutine(zoom_out_betul());
					yield return new WaitForSeconds(1);
					StartCoroutine(geser_out());
					
					yield return new WaitForSeconds(2);
					host_salah.tampil = false;
					host_jumpout.set_tampil();
				}
			} else if(state_host=="timeout"){
				host_jumpin.tampil = false;
				host_timeout.set_tampil();
			}
		}
		// A correct answer moves to the next question; a wrong one ends the run by panning to the
		// sad host, and Update then enters step 3.
		if(id=="jumpout"){
			host_jumpout.tampil = false;
			if(jawaban_betul){
				next_soal();
			} else {
				yield return new WaitForSeconds(1);
				anim_stage.CrossFade("pan to host");
				anim_host.CrossFade("sedih");
				wajah_sedih.active = true;
				wajah_senang.active = false;
				
				sedang_panning = 1;

				speaker_back.clip = song_awal;
				speaker_back.Play();
			}
			state_host = "";
			tex_host = null;
		}
	}

	/// <summary>
	/// Resets the per-question state and either slides the next question's rows in or, after the
	/// last question, moves on to the next level.
	/// </summary>
	public void next_soal(){
		pos_soal++;
		timer = 30;
		pos_choice = -1;
		host_sudah_keluar = false;
		show_betul = 0;
		i_betul = -1;
	
		// pos_soal counts from 0, so after the third question it equals total_soal 3 and the level
		// ends.
		if(pos_soal>=total_soal){
			next_level();	
		} else {
			for (int i=0;i<4;i++){
				v_geser[i] = 1;
				siap_geser[i] = i*itv_geser;
				belum_out[i] = true;
			}
			mode_geser = -1;
		}
	}
	/// <summary>
	/// Plays a sound effect at once for "silahkan", "benar" and "salah", then the spoken clip after
	/// 0.5 s; each key adds its own extra delay.
	/// </summary>
	public IEnumerator set_voice(string apa){
		if(apa == "silahkan") speaker_efek.PlayOneShot(efek_silahkan);
		if(apa == "benar") speaker_efek.PlayOneShot(efek_benar,0.5f);
		if(apa == "salah") speaker_efek.PlayOneShot(efek_salah,0.5f);
		
		yield return new WaitForSeconds(0.5f);
		
		if(apa == "silahkan"){
			speaker_voice.PlayOneShot(voice_silahkan);				
			yield return new WaitForSeconds(1.5f);
			speaker_back.clip = song_soal;			
			speaker_back.Play();
		}
		// Random.Range with ints excludes the top, so voice_benar needs at least 5 clips and
		// voice_salah at least 2.
		int acak = Random.Range(0,5);
		if(apa == "benar") speaker_voice.PlayOneShot(voice_benar[acak]);
		acak = Random.Range(0,2);
		if(apa == "salah") speaker_voice.PlayOneShot(voice_salah[acak]);
		if(apa == "naik level") {
			yield return new WaitForSeconds(0.5f);
			speaker_voice.PlayOneShot(voice_naik_level);
		}
		if(apa == "bintang pajak") {
			yield return new WaitForSeconds(1.5f);
			speaker_voice.PlayOneShot(voice_bintang_pajak);
		}
		if(apa == "tepuk tangan") {
			yield return new WaitForSeconds(2);
			speaker_voice.PlayOneShot(voice_tepuk_tangan);
		}
		if(apa == "yang benar adalah") speaker_voice.PlayOneShot(voice_yang_benar,2);
	}

	/// <summary>
	/// After 5 s, pans back to the monitor; Update calls next_level when that pan finishes.
	/// </summary>
	public IEnumerator jeda_panning(){
		yield return new WaitForSeconds(5);
		anim_stage.CrossFade("pan to monitor");
		sedang_panning = -1;
	}

	/// <summary>
	/// Advances the level and either ends the game with the happy host or resets to the level
	/// screen for the new level.
	/// </summary>
	public void next_level(){

		level++;
		// Past the last level the pan to the host runs with jawaban_betul still true from the last
		// answer, so Update shows step 3 with the extra voice line.
		if(level>=total_level){
			anim_stage.CrossFade("pan to host");
			anim_host.CrossFade("senang");
			wajah_sedih.active = false;
			wajah_senang.active = true;
			sedang_panning = 1;
			
		} else {
			step = 1;

			// pos_soal -1 makes OnGUI draw the level screen and wait for the play button, which
			// calls start_game.
			pos_soal = -1;
			total_soal = 3;
			timer_aktif = false;
			mode_geser = 0;
			for(int i=0;i<3;i++){
				StartCoroutine(
					anim_level[i].set_aktif(0.1f+i*0.25f)
				);
			}
			
			StartCoroutine(
				anim_level[3].set_aktif(0.65f)
			);
				
			StartCoroutine(
				popup_level.set_aktif(1.2f)
			);
			
			StartCoroutine(set_voice("naik level"));
		}

		speaker_back.clip = song_awal;
		speaker_back.Play();
	}

	public void OnGUI () {
		float w = Screen.width;
		float h = Screen.height;
		// Layout is authored for an 850x1280 screen; skala scales by height and skala_horz by
		// width, e.g. 1080x1920 gives 1.5 and about 1.27.
		skala = h/1280;
		float skala_horz = w/850;
		Rect box = new Rect(0,0,1,1);
		float selx = 0;
		float sely = 0;
		float selw = w;
		float selh = h;
		float yy = 0;
		float cl = 1;
		float cdlx = 0;
		float cdly = 0;
		Color warna = GUI.color;
		if(step==0){
			box.width = 850*skala;
			box.height = 1280*skala;
			box.x = (w-box.width)/2;
			box.y = (h-box.height)/2;
			selw = 250;
			selh = 65;
			selx = w/2;
			sely = 828*skala + selh/2;
			
			cl = 1;
			// Press pulse: cl shrinks from 1 to 0.8 while pencet goes to 1, then grows back as it
			// goes to 3; at pencet 2, cl is 0.9.
			if(pencet>0){
				if(pencet<=1) cl = 1-pencet*0.2f;
				else cl = 1-(3-pencet)/2*0.2f;
			}
			
			box.width = selw*cl;
			box.height = selh*cl;
			box.x = selx-box.width/2;
			box.y = sely-box.height/2;
			
		} else if(step==1 && pos_soal==-1){
			// Level screen: three stars and the main panel animate in with their anim_level scale
			// and offset, followed by the play button popup.
			box.width = 850*skala;
			box.height = 1280*skala;
			box.x = (w-box.width)/2;
			box.y = (h-box.height)/2;
			
			if(level>0) GUI.DrawTexture(box,bg_level,ScaleMode.ScaleToFit,true,10);

			cl = 1;
			cdlx = 0;
			cdly = 0;
			if(anim_level[0].t>0){
				cl = anim_level[0].scale;
				cdlx= anim_level[0].pos_x*skala;
				cdly= anim_level[0].pos_y*skala;
			}
			box.width = 160*skala*cl;
			box.height = 160*skala*cl;
			selx = w/2 - 200*skala + cdlx;
			sely = 271.8f*skala + cdly;
			box.x = selx-box.width/2;
			box.y = sely-box.height/2;
			if (anim_level[0].siap)
				GUI.DrawTexture(box,bintang_level,ScaleMode.ScaleToFit,true,10);

			cl = 1;
			cdlx = 0;
			cdly = 0;
			if(anim_level[1].t>0){
				cl = anim_level[1].scale;
				cdlx= anim_level[1].pos_x*skala;
				cdly= anim_level[1].pos_y*skala;
			}
			box.width = 260*skala*cl;
			box.height = 260*skala*cl;
			selx = w/2 + cdlx;
			sely = 222.1f*skala + cdly;
			box.x = selx-box.width/2;
			box.y = sely-box.height/2;
			if (anim_level[1].siap)
				GUI.DrawTexture(box,bintang_level,ScaleMode.ScaleToFit,true,10);

			cl = 1;
			cdlx = 0;
			cdly = 0;
			if(anim_level[2].t>0){
				cl = anim_level[2].scale;
				cdlx= anim_level[2].pos_x*skala;
				cdly= anim_level[2].pos_y*skala;
			}
			box.width = 160*skala*cl;
			box.height = 160*skala*cl;
			selx = w/2 + 200*skala + cdlx;
			sely = 271.8f*skala + cdly;
			box.x = selx-box.width/2;
			box.y = sely-box.height/2;
			if (anim_level[2].siap)
				GUI.DrawTexture(box,bintang_level,ScaleMode.ScaleToFit,true,10);

			cl = 1;
			cdlx = 0;
			cdly = 0;
			if(anim_level[3].t>0){
				cl = anim_level[3].scale;
				cdlx= anim_level[3].pos_x*skala;
				cdly= anim_level[3].pos_y*skala;
			}
			box.width = 767f*skala*cl;
			box.height = 503.1f*skala*cl;
			selx = w/2 + cdlx;
			sely = 645.8f*skala + cdly;
			box.x = selx-box.width/2;
			box.y = sely-box.height/2;
			if (anim_level[3].siap) {				
				// fore_level is indexed by level, so it needs an entry for every level above 0.
				if(level==0) GUI.DrawTexture(box,logo_game,ScaleMode.ScaleToFit,true,10);
				else GUI.DrawTexture(box,fore_level[level],ScaleMode.ScaleToFit,true,10);
				GUI.DrawTexture(box,hi_logo.tex_hi,ScaleMode.ScaleToFit,true,10);
			}

			cl = 1;			
			if(popup_level.finished){
				if(pencet>0 && sedang_pencet == 2){
					if(pencet<=1) cl = 1-pencet*0.2f;
					else cl = 1-(3-pencet)/2*0.2f;
				}
			} else cl = popup_level.scale;
			selw = 397f*skala_horz;
			selh = 142.4f*skala;
			box.width = selw*cl;
			box.height = selh*cl;
			selx = w/2;
			sely = 1031f*skala;
			box.x = selx-box.width/2;
			box.y = sely-box.height/2;
			
			if(popup_level.siap){
				GUI.DrawTexture(box,radio_unchecked,ScaleMode.ScaleToFit,true,10);
				box.width = selw*0.8f*cl;
				box.x = selx-box.width/2;
				GUI.skin = skin_tombol;
				GUI.skin.label.fontSize = (int)(box.height*0.4f);
				GUI.Label(box,"LEVEL "+(level+1));
				
				box.width = selw*cl;
				box.x = selx-box.width/2;
				GUI.DrawTexture(box,hi_tombol[0].tex_hi,ScaleMode.ScaleToFit,true,10);
				// The invisible skin_gaib button sits over the drawn texture; it is offered only
				// while no press is running, so double clicks are ignored.
				if (pencet==0){
					GUI.skin = skin_gaib;
					if (GUI.Button(box,"")) {
						sedang_pencet = 2;
						pencet = 0.01f;
						fade_sound = 0.98f;
					}
				}
			}
			
		} else if(step==1 && pos_soal>-1 && pos_soal<total_soal && sedang_panning==0){
			box.width = 850*skala;
			box.height = 1280*skala;
			box.x = (w-box.width)/2;
			box.y = (h-box.height)/2;
			
			GUI.DrawTexture(box,bg_survey,ScaleMode.ScaleToFit,true,10);
			box.width = 850*skala_horz;
			box.height = 720*skala;
			box.x = (w-box.width)/2;
			box.y = 0;
			GUI.DrawTexture(box,tempat_soal,ScaleMode.ScaleToFit,true,10);
			
			box.width = 740f*skala_horz;
			box.height = 350f*skala;
			box.x = (w-box.width)/2;
			box.y = 200*skala;
			int idx = daftar_index[pos_soal];
			GUI.skin = skin_soal;
			GUI.skin.label.fontSize = (int)(box.height*0.13f);
			GUI.Label(box,daftar_soal[idx].pertanyaan);
			
			selw = w*0.9f;
			selh = 118f*skala;
			sely = 637.4f*skala;
			selx = (w-selw)/2;
			yy = 0;
			for (int i=0;i<4;i++){
				cl = 1;
				if(pencet>0 && i==pos_choice && sedang_pencet==4){
					if(pencet<=1) cl = 1-pencet*0.2f;
					else cl = 1-(3-pencet)/2*0.16f;
				}
				box.width = selw*cl;
				box.height = selh*cl;
				// The row center moves by a full screen width times v_geser and a_geser, so
				// v_geser 1 puts it just off screen on its side.
				selx = (w-selw)/2 + selw/2 + w*v_geser[i]*a_geser[i];
				sely = 637.4f*skala + i*(selh + yy) + selh/2;
				box.x = selx-box.width/2;
				box.y = sely-box.height/2;
				// The click area uses the full unscaled width and exists only while the timer
				// runs; the remaining seconds are added to total_timer.
				if (timer_aktif){
					GUI.skin = skin_gaib;
					box.width = selw;
					if (GUI.Button(box,"")) {
						pos_choice = i;
						timer_aktif = false;
						sedang_pencet = 4;
						fade_sound = 0.98f;
						pencet = 0.01f;
						total_timer += timer;
					}
				}
				// During the reveal the correct row is skipped here because the block below draws
				// it enlarged.
				if(i!=i_betul || show_betul<=0){
					GUI.DrawTexture(box,radio_unchecked,ScaleMode.ScaleToFit,true,10);
					box.width = box.height;
					GUI.DrawTexture(box,angka_choice[i],ScaleMode.ScaleToFit,true,10);
					box.width = (selw-selh)*cl;
					box.x = selx - selw*cl/2 + box.height;
					GUI.skin = skin_choice;
					GUI.skin.label.fontSize = (int)(selh*0.3f);
					string isi = daftar_soal[idx].choice[i];
					GUI.Label(box,isi);
					box.width = selw*cl;
					box.x = selx-box.width/2;
					GUI.DrawTexture(box,hi_tombol[i].tex_hi,ScaleMode.ScaleToFit,true,10);
				}
			}
			
			// Moves the correct row from its place toward y = 615*skala while growing it to 1.25x,
			// with a sine arc on the way.
			if(show_betul>0){
				print("show betul..");
				selw = w*0.9f;
				selh = 118f*skala;
				sely = 637.4f*skala;
				selx = (w-selw)/2;
				yy = 0;
				int i = i_betul;
				float betulx = selx+selw/2;
				float betuly = sely+i*(selh + yy) + selh/2;
				float itv = 0.25f;
				float b_y = 615*skala;
				cl = 1+show_betul*itv;
				cdlx = 0;
				// At skala 1, row 3 starts at y 1050.4; at show_betul 0.5, cdly = -217.7 + 300 =
				// 82.3, so it dips first, and at 1 it ends at 615.
				cdly = (b_y-betuly)*show_betul + Mathf.Sin(show_betul*Mathf.PI)*300*skala;
				box.width = selw+selw*0.1f*cl;
				box.height = selh*cl;
				selx = betulx + cdlx;
				sely = betuly + cdly;
				box.x = selx-box.width/2;
				box.y = sely-box.height/2;
				GUI.DrawTexture(box,radio_unchecked,ScaleMode.ScaleToFit,true,10);
				box.width = box.height;
				GUI.DrawTexture(box,angka_choice[i],ScaleMode.ScaleToFit,true,10);
				box.width = (selw-selh)*cl;
				box.x = selx - selw*cl/2 + selh*cl + 20;
				GUI.skin = skin_choice;
				GUI.skin.label.fontSize = (int)(selh*0.3f);
				string isi = daftar_soal[idx].choice[i];
				if(daftar_soal[idx].jawaban == i) isi = daftar_soal[idx].choice[i];
				GUI.Label(box,isi);
				box.width = selw*cl;
				box.x = selx-box.width/2;
				GUI.DrawTexture(box,hi_tombol[i].tex_hi,ScaleMode.ScaleToFit,true,10);
			}
			
			
			selw = 323.7f*skala_horz;
			selh = 212.3f*skala;
			box.width = selw;
			box.height = selh;
			selx = 23.6f*skala_horz + selw/2;
			sely = 5.9f*skala + selh/2;
			box.x = selx-box.width/2;
			box.y = sely-box.height/2;
			GUI.DrawTexture(box,logo_game,ScaleMode.ScaleToFit,true,10);
			GUI.DrawTexture(box,hi_logo.tex_hi,ScaleMode.ScaleToFit,true,10);
			
			selw = 308f*skala_horz;
			selh = 120f*skala_horz;
			box.width = selw;
			box.height = selh;
			selx = 342f*skala_horz + selw/2;
			sely = 70f*skala_horz + selh/2;
			box.x = selx-box.width/2;
			box.y = sely-box.height/2;
			GUI.DrawTexture(box,tempat_score,ScaleMode.ScaleToFit,true,10);
			int skore = score;
			// Example: score_lama 1000, score 3000 and anim_score 500 show 2000.
			if(anim_score<1000) skore = (int) (score_lama + (score - score_lama)*anim_score/1000);
			string str_skore = skore.ToString();
			
			GUI.skin = skin_score;
			GUI.skin.label.fontSize = (int)(box.height*0.5f);
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			GUI.Label(box,str_skore);
			
			selw = 195.9f*skala_horz;
			selh = 195.9f*skala_horz;
			box.width = selw;
			box.height = selh;
			selx = 642.4f*skala_horz + selw/2;
			sely = 27.3f*skala_horz + selh/2;
			box.x = selx-box.width/2;
			box.y = sely-box.height/2;
			GUI.DrawTexture(box,tempat_timer,ScaleMode.ScaleToFit,true,10);
			if(timer<10){
				// The warning overlay fades from opaque to clear over each one-second tick.
				GUI.color = new Color(warna.r,warna.g,warna.b,1-metronom);
				GUI.DrawTexture(box,timer_warning,ScaleMode.ScaleToFit,true,10);
				GUI.color = warna;
			}
			
			GUI.skin = skin_timer;
			GUI.skin.label.fontSize = (int)(box.height*0.3f);
			string str_timer = " "+Mathf.Round(timer)+" ";
			box.x -= 7*skala_horz;
			GUI.Label(box,str_timer);
			
			cl = 1;
			if(pencet>0 && sedang_pencet == 3){
				if(pencet<=1) cl = 1-pencet*0.2f;
				else cl = 1-(3-pencet)/2*0.2f;
			}
			selw = 230f*skala_horz;
			selh = 118f*skala;
			box.width = selw*cl;
			box.height = selh*cl;
			selx = w/2;
			sely = 1148.6f*skala + selh/2;
			box.x = selx-box.width/2;
			box.y = sely-box.height/2;
			// The fifty-fifty button reacts only while the timer runs and the aid is unused;
			// otherwise the disabled texture is drawn.
			if (pos_soal>-1 && punya_gocap){
				GUI.DrawTexture(box,gocap_enable,ScaleMode.ScaleToFit,true,10);
				
				
				if (timer_aktif){
					GUI.skin = skin_gaib;
					if (GUI.Button(box,"")) {
						timer_aktif = false;
						sedang_pencet = 3;
						pencet = 0.01f;
					}
				}
			}
			else GUI.DrawTexture(box,gocap_disable,ScaleMode.ScaleToFit,true,10);
			
			if(tex_host!=null){
				// The negative width makes the rectangle extend leftward from x = w, placing the
				// host at the bottom-right corner.
				box.width = -450*skala_horz;
				box.height = 600*skala_horz;
				box.x = w;
				box.y = h-box.height;
				GUI.DrawTexture(box,tex_host,ScaleMode.ScaleToFit,true,10);
			}
			
		} else if(step==2){
			// Step 2 ending: an award panel with buttons to play again (reload) and to quit.
			cl = 1;
			cdlx = 0;
			cdly = 0;
			if(anim_level[3].t>0){
				cl = anim_level[3].scale;
				cdlx= anim_level[3].pos_x*skala;
				cdly= anim_level[3].pos_y*skala;
			}
			
			selw = 476.3f*skala_horz*cl;
			selh = 413f*skala*cl;
			selx = 646.3f*skala_horz + cdlx;
			sely = 556.9f*skala + cdly;
			box.width = selw;
			box.height = selh;
			box.x = selx-box.width/2;
			box.y = sely-box.height/2;
			if (anim_level[3].siap) GUI.DrawTexture(box,anugerah_bijak,ScaleMode.ScaleToFit,true,10);
			
			cl = 1;			
			if(popup_ok.finished){
				if(pencet>0 && sedang_pencet == 1){
					if(pencet<=1) cl = 1-pencet*0.2f;
					else cl = 1-(3-pencet)/2*0.2f;
				}
			} else cl = popup_ok.scale;
			selw = 380*skala_horz;
			selh = 100*skala;
			box.width = selw*cl;
			box.height = selh*cl;
			selx = w/2-200*skala_horz;
			sely = 1031f*skala;
			box.x = selx-box.width/2;
			box.y = sely-box.height/2;
			
			if(popup_ok.siap){
				GUI.DrawTexture(box,radio_unchecked,ScaleMode.ScaleToFit,true,10);
				box.width = selw*0.8f*cl;
				box.x = selx-box.width/2;
				GUI.skin = skin_tombol;
				GUI.skin.label.fontSize = (int)(box.height*0.4f);
				GUI.Label(box,"MAIN LAGI");
				
				box.width = selw*cl;
				box.x = selx-box.width/2;
				GUI.DrawTexture(box,hi_tombol[0].tex_hi,ScaleMode.ScaleToFit,true,10);
				if (pencet==0){
					GUI.skin = skin_gaib;
					if (GUI.Button(box,"")) {
						sedang_pencet = 1;
						pencet = 0.01f;
					}
				}
			}

			cl = 1;			
			if(popup_cancel.finished){
				if(pencet>0 && sedang_pencet == 2){
					if(pencet<=1) cl = 1-pencet*0.2f;
					else cl = 1-(3-pencet)/2*0.2f;
				}
			} else cl = popup_cancel.scale;
			selw = 380*skala_horz;
			selh = 100*skala;
			box.width = selw*cl;
			box.height = selh*cl;
			selx = w/2+200*skala_horz;
			sely = 1031f*skala;
			box.x = selx-box.width/2;
			box.y = sely-box.height/2;
			
			if(popup_cancel.siap){
				GUI.DrawTexture(box,radio_unchecked,ScaleMode.ScaleToFit,true,10);
				box.width = selw*0.8f*cl;
				box.x = selx-box.width/2;
				GUI.skin = skin_tombol;
				GUI.skin.label.fontSize = (int)(box.height*0.4f);
				GUI.Label(box,"KELUAR");
				
				box.width = selw*cl;
				box.x = selx-box.width/2;
				GUI.DrawTexture(box,hi_tombol[1].tex_hi,ScaleMode.ScaleToFit,true,10);
				if (pencet==0){
					GUI.skin = skin_gaib;
					if (GUI.Button(box,"")) {
						sedang_pencet = 2;
						pencet = 0.01f;
					}
				}
			}
			
		} else if(step==3){
			
			// Step 3 ending: a result form counting up the score and the total remaining time,
			// with buttons to retry and to quit.
			cl = 1;
			cdlx = 0;
			cdly = 0;
			if(anim_level[3].t>0){
				cl = anim_level[3].scale;
				cdlx= anim_level[3].pos_x*skala;
				cdly= anim_level[3].pos_y*skala;
			}
			
			selw = w/2+53.8f*skala_horz;
			selh = 721f*skala;
			selx = 595.8f*skala_horz + cdlx;
			sely = 528f*skala + cdly;
			box.width = selw*cl;
			box.height = selh*cl;
			box.x = selx-box.width/2;
			box.y = sely-box.height/2;
			if (anim_level[3].siap) GUI.DrawTexture(box,form_ending,ScaleMode.ScaleToFit,true,10);
			box.x = 0;
			box.y = h-180*skala_horz*footer_up;
			box.width = w;
			box.height = 180*skala_horz;
			if (anim_level[3].finished){
				
				float bx = selx-selw/2;
				float by = sely-selh/2;
				box.x = bx + 62f*skala_horz;
				box.y = by + 372.4f*skala;
				box.width = 346.6f*skala_horz;
				box.height = 75.5f*skala;
				int skore = 0;
				// The count-up runs from 0 to the value; sudah_score forces the exact value once
				// anim_score has reached 1000.
				if(anim_score<1000) skore = (int) (score*anim_score/1000);
				if(sudah_score) skore = score;
				string str_skore = skore.ToString();
				
				GUI.skin = skin_score;
				GUI.skin.label.fontSize = (int)(box.height*0.5f);
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				GUI.Label(box,str_skore);
				
				box.y = by + 533.6f*skala;
				skore = 0;
				if(anim_score<1000) skore = (int) (total_timer*anim_score/1000);
				if(sudah_score) skore = (int) total_timer;
				int mnt = 0;
				int dtk = 0;
				// total_timer is split into minutes and seconds, each padded to two digits; 75 s
				// shows as 01:15.
				mnt = skore/60;
				dtk = skore-mnt*60;
				string smnt = mnt.ToString();
				if(mnt<10) smnt = "0"+mnt;
				string sdtk = dtk.ToString();
				if(dtk<10) sdtk = "0"+dtk;
				
				box.width = 50*skala_horz;
				box.x = bx + selw/2 - 65*skala_horz;
				GUI.skin.label.alignment = TextAnchor.MiddleRight;
				GUI.Label(box,smnt);
				
				box.width = 30*skala_horz;
				box.x = bx + selw/2 - 15*skala_horz;
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				GUI.Label(box,":");
				
				box.width = 50*skala_horz;
				box.x = bx + selw/2 + 15*skala_horz;
				GUI.skin.label.alignment = TextAnchor.MiddleLeft;
				GUI.Label(box,sdtk);
			}
			
			cl = 1;			
			if(popup_ok.finished){
				if(pencet>0 && sedang_pencet == 1){
					if(pencet<=1) cl = 1-pencet*0.2f;
					else cl = 1-(3-pencet)/2*0.2f;
				}
			} else cl = popup_ok.scale;
			selw = 350*skala_horz;
			selh = 100*skala;
			box.width = selw*cl;
			box.height = selh*cl;
			selx = w/2-200*skala_horz;
			sely = 1031f*skala;
			box.x = selx-box.width/2;
			box.y = sely-box.height/2;
			
			if(popup_ok.siap){
				GUI.DrawTexture(box,radio_unchecked,ScaleMode.ScaleToFit,true,10);
				box.width = selw*0.8f*cl;
				box.x = selx-box.width/2;
				GUI.skin = skin_tombol;
				GUI.skin.label.fontSize = (int)(box.height*0.4f);
				GUI.Label(box,"ULANGI");
				
				box.width = selw*cl;
				box.x = selx-box.width/2;
				GUI.DrawTexture(box,hi_tombol[0].tex_hi,ScaleMode.ScaleToFit,true,10);
				if (pencet==0){
					GUI.skin = skin_gaib;
					if (GUI.Button(box,"")) {
						sedang_pencet = 1;
						pencet = 0.01f;
					}
				}
			}

			cl = 1;			
			if(popup_cancel.finished){
				if(pencet>0 && sedang_pencet == 2){
					if(pencet<=1) cl = 1-pencet*0.2f;
					else cl = 1-(3-pencet)/2*0.2f;
				}
			} else cl = popup_cancel.scale;
			selw = 350*skala_horz;
			selh = 100*skala;
			box.width = selw*cl;
			box.height = selh*cl;
			selx = w/2+200*skala_horz;
			sely = 1031f*skala;
			box.x = selx-box.width/2;
			box.y = sely-box.height/2;
			
			if(popup_cancel.siap){
				GUI.DrawTexture(box,radio_unchecked,ScaleMode.ScaleToFit,true,10);
				box.width = selw*0.8f*cl;
				box.x = selx-box.width/2;
				GUI.skin = skin_tombol;
				GUI.skin.label.fontSize = (int)(box.height*0.4f);
				GUI.Label(box,"KELUAR");
				
				box.width = selw*cl;
				box.x = selx-box.width/2;
				GUI.DrawTexture(box,hi_tombol[1].tex_hi,ScaleMode.ScaleToFit,true,10);
				if (pencet==0){
					GUI.skin = skin_gaib;
					if (GUI.Button(box,"")) {
						sedang_pencet = 2;
						pencet = 0.01f;
					}
				}
			}
			
		}
	}
	
}
