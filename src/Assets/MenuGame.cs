/*
 * Runs the in-level HUD: a match clock, a pause button, and full-screen panels for pause, loss and
 * win, plus saving the best time when a level is won. FixedUpdate advances the clock and applies
 * resume requests. OnGUI draws the clock, reads the GameOver component's bb and Menang flags and
 * the local pause flag, and shows at most one panel, in that order of priority. Buttons change
 * Time.timeScale or load scenes through TunguLoading/TunguLoading2, which raise Loading_a so a
 * cover box is drawn. Start must run first to place the pause button, reset the clock and apply
 * the saved sound setting.
 */
using UnityEngine;

[System.Serializable]
public class MenuGame : MonoBehaviour {
	/// <summary>
	/// rect1 is the pause button's screen rectangle. Start sets it, and both OnGUI (drawing) and
	/// Cek05 (hit test) read it.
	/// </summary>
	public GUIStyle customGuiStyle;		public Rect rect1 ;
	
	/// <summary>
	/// pause selects the pause panel in OnGUI. bantuan_pause is a one-shot request that FixedUpdate
	/// consumes to close that panel.
	/// </summary>
	public bool pause;
	public bool bantuan_pause;
	 /// <summary>
	 /// Fraction of a second built up in 0.02 steps. The two ints below hold the whole seconds
	 /// (0–59) and minutes shown by the clock.
	 /// </summary>
	 public float Waktumain_per_detik;
	public int Waktumain_detik;
	public int Waktumain_menit;
	
	
	public GUIStyle customGuiStyle1,PausecustomGuiStyle1,PausecustomGuiStyle2,PausecustomGuiStyle3,PausecustomGuiStyle4
	,WaktucustomGuiStyle,TulisancustomGuiStyle1,TulisancustomGuiStyle2,TulisancustomGuiStyle3,TulisancustomGuiStyle4
	,NumGuiStyle,NumGuiStyle0,NumGuiStyle1,NumGuiStyle2,NumGuiStyle3,NumGuiStyle4,NumGuiStyle5,NumGuiStyle6,NumGuiStyle7,NumGuiStyle8,NumGuiStyle9,NumGuiStyle10;
	
	  /// <summary>
	  /// Set once a win beats the stored time. It is not cleared again until Start, so the record
	  /// badge stays on screen after the save.
	  /// </summary>
	  public bool RecordMuncul;
	/// <summary>
	/// Once true, OnGUI draws the customGuiStyle99 cover over everything until the scene changes.
	/// </summary>
	public bool Loading_a;
	public GUIStyle customGuiStyle99;
	
	
	
	/// <summary>
	/// Counts one clock second every 50 fixed steps, since 50 × 0.02 reaches the 0.99 threshold and
	/// 49 × 0.02 = 0.98 does not. FixedUpdate is not called while timeScale is 0, so the clock
	/// freezes during the pause panel.
	/// </summary>
	public  void FixedUpdate () {

		// Minutes stop advancing at 100, so two-digit display stays bounded; the seconds still
		// wrap while minutes are under 100.
		if(Waktumain_menit<100)
		{
			Waktumain_per_detik +=0.02f;
			if(Waktumain_per_detik >= 0.99f){
				Waktumain_per_detik= 0;
						Waktumain_detik+=1;
						if(Waktumain_detik >= 60){
						Waktumain_detik=0;
						Waktumain_menit+=1;
						}
					}	
		}
		
		// The resume button sets timeScale back to 1 before raising this flag, because at
		// timeScale 0 this method would not run to clear pause.
		if (bantuan_pause) 
		{//kondisikan ketika masuk dalam level
			pause =false;
			bantuan_pause=false;
			// A saved Sound value of 0 mutes all audio; any other value, including a missing key,
			// unmutes.
			AudioListener.pause = PlayerPrefs.GetInt("Sound") == 0;
		}
	

	}
	public  void Start () { 
	


	// Pause button is a square a tenth of the screen wide, pinned top-right with a 10 px margin.
	// For example, an 800 px screen gives ukuran 80 and a rectangle at (710, 0, 80, 80).
	int ukuran = Screen.width/10;
	int pauseY = 0 ; //default posisi
	rect1.Set(Screen.width-10 -ukuran,pauseY,ukuran,ukuran);
	pause = false;
	bantuan_pause=false;
		// timeScale carries over from the previous scene, so a level entered from a paused state
		// would otherwise start frozen.
		Time.timeScale=1;
		
	 Waktumain_per_detik 	=0;
	 Waktumain_detik	=	0;
	 Waktumain_menit	=	0;
	 
	 // Stores the current scene index under CurentLevel in PlayerPrefs.
	 PlayerPrefs.SetInt("CurentLevel",Application.loadedLevel);
	  int Volume = PlayerPrefs.GetInt("Sound");
		// Only the values 1 and 0 change the mute state here. Any other stored value leaves
		// AudioListener.pause as it was.
		if (Volume == 1)	AudioListener.pause = false;
		if (Volume == 0)	AudioListener.pause = true;
		
		RecordMuncul = false;
	}
	
	
	
	public  void Update () {
		 
	 
		
		 
	}


	/// <summary>
	/// Strict inside test against rect1, so points on an edge count as outside. With rect (710, 0,
	/// 80, 80), x = 710 returns false and x = 711 returns true.
	/// </summary>
	public bool Cek05( double X1,double Y1)
	{
		return !(            X1<=rect1.x  ||X1>=(rect1.x+rect1.width)         || 	Y1<=rect1.y 	||Y1>=(rect1.y+rect1.height)        ) ;
	}
	
	
	
	 public virtual  void guiwaktu () {
		
// Digit cells are a twentieth of the screen wide and step by 0.5 to 0.75 of a cell, so neighbours
// overlap. On an 800 px screen the cell is 40 px and the background is 140 × 40 at (13, 20).
int rectukuran =Screen.width/20;
GUI.Box (new Rect(rectukuran/3 ,  rectukuran/2 ,rectukuran*3.5f,rectukuran), "", NumGuiStyle );
// Tens and units come from integer division and remainder. For 7 minutes, 7 / 10 = 0 and 7 % 10 =
// 7. NumGuiStyle10 between the pairs is the separator cell.
GUI.Box (new Rect(rectukuran/3 ,  rectukuran/2 ,rectukuran,rectukuran), "", JenisNomer(Waktumain_menit/10) );
GUI.Box (new Rect((rectukuran*0.75f)+(rectukuran/3) ,  rectukuran/2 ,rectukuran,rectukuran), "", JenisNomer(Waktumain_menit%10) );
GUI.Box (new Rect((rectukuran*1.25f)+(rectukuran/3) ,  rectukuran/2 ,rectukuran,rectukuran), "", NumGuiStyle10 );
GUI.Box (new Rect((rectukuran*1.75f)+(rectukuran/3) ,  rectukuran/2 ,rectukuran,rectukuran), "", JenisNomer(Waktumain_detik/10) );
GUI.Box (new Rect((rectukuran*2.5f)+(rectukuran/3) ,  rectukuran/2 ,rectukuran,rectukuran), "", JenisNomer(Waktumain_detik%10) );

	
	}
	
	   /// <summary>
	   /// Maps a digit 0–9 to its style. Any other value, such as a negative number or one of 10 or
	   /// more, falls back to the zero style rather than returning null.
	   /// </summary>
	   public virtual  GUIStyle JenisNomer ( int jenis)
	{
		GUIStyle here;
		if(jenis==0)  here = NumGuiStyle0;
		else if(jenis==1)  here = NumGuiStyle1;
		else if(jenis==2)  here = NumGuiStyle2;
		else if(jenis==3)  here = NumGuiStyle3;
		else if(jenis==4)  here = NumGuiStyle4; 
		else if (jenis==5)  here = NumGuiStyle5;
		else if (jenis==6)  here = NumGuiStyle6;
		else if (jenis==7)  here = NumGuiStyle7;
		else if (jenis==8)  here = NumGuiStyle8;
		else if (jenis==9)  here = NumGuiStyle9; 
		else here = NumGuiStyle0;
		return here;
		
	}
	
	
	
	 public virtual  void GuiJaring ()
	{
		// Shows the ModalJumlahJaring count from the Jaring component on the same object. If that
		// component is absent, the cast result is null and the field read throws.
		int acuu = ((Jaring)GetComponent(typeof(Jaring))).ModalJumlahJaring;
		string jaring11 = "Jar :"+acuu;
		GUI.Box (new Rect(0 , 25, 90, 20), jaring11);
	}
	 public virtual  void GuiKoin () 
	{
		int dapet = 0 ;
		string koin = "Koin:"+dapet;
		GUI.Box (new Rect(0 , 50, 90, 20), koin);
	}
	
	  public virtual  void TunguLoading (string isi  ) 
	{
		// Raising Loading_a first lets OnGUI draw the cover for the remaining frames. Resetting
		// timeScale stops the next scene from inheriting a pause.
		Loading_a = true;
		Time.timeScale=1;
		Application.LoadLevel(isi);
		print ("ganti coy2");
		
	}
	
     /// <summary>
     /// Same as TunguLoading but loads by scene index. The win panel passes the current index plus
     /// one.
     /// </summary>
     public virtual  void TunguLoading2 (int isi  ) 
	{
		Loading_a = true;
		Time.timeScale=1;
		Application.LoadLevel(isi);
	}


	public virtual void OnGUI() 
	{
		
		GUI.depth  = 3;
	
		

	((MultiTouch)GetComponent(typeof(MultiTouch))).GuiMultitouch();

// The clock and pause button are drawn on every OnGUI call, beneath any panel chosen below.
guiwaktu();

	
	
		// Freezing timeScale halts physics and FixedUpdate, and also stops the clock.
		if(GUI.Button((rect1),"",customGuiStyle))
		{
		 Time.timeScale=0;
		 pause= true;
		}
 
		int ukuran = Screen.width/10;
		// Panel layout anchors on the screen centre shifted 45 px left. For 800 × 600, ukuran =
		// 80, tombolX = 355 and tombolY = 260.
		int tombolX = Screen.width/2-45;
		int tombolY = Screen.height/2 - ukuran/2;


		// Checked in priority order: loss (bb), then win (Menang), then pause. Only the first true
		// case is drawn. GetComponent here throws if no GameOver sits on this object.
		GameOver over = (GameOver)GetComponent(typeof(GameOver));
		if (over.bb ){
			 
			
			GUI.depth = 2;
    GUI.BeginGroup (new Rect (0,  0, Screen.width, Screen.height));
    GUI.Box (new Rect (0,  0, Screen.width, Screen.height), "",customGuiStyle1);


 
		GUI.Box ((new Rect (tombolX-(ukuran*1.8f), tombolY - ukuran*1.9f, ukuran*4.6f, ukuran*5)),"", TulisancustomGuiStyle3);
    		
			
			

			// Reloads the current scene. timeScale is left as is because Start sets it back to 1.
			if (GUI.Button((new Rect(tombolX-ukuran*2/3, tombolY+ukuran*1.5f, ukuran, ukuran)),"", PausecustomGuiStyle2))
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			
			
			if (GUI.Button((new Rect(tombolX+ukuran*2/3, tombolY+ukuran*1.5f, ukuran, ukuran)),"", PausecustomGuiStyle3))
			{
				TunguLoading("MenuUtamaInteraktif");
				print ("ganti coy"+Time.timeScale);
			}
		GUI.EndGroup () ;
			
		}else if (over.Menang){
			   GUI.depth = 2;
    GUI.BeginGroup (new Rect (0,  0, Screen.width, Screen.height));
    GUI.Box (new Rect (0,  0, Screen.width, Screen.height), "",customGuiStyle1);
    



	GUI.Box ((new Rect (tombolX-(ukuran*1.8f), tombolY - ukuran*1.9f,  ukuran*4.6f, ukuran*5)),"", TulisancustomGuiStyle2);
	
	// Draws the final time in the larger centred digits.
	guiwaktuMenang();
		


if (GUI.Button((new Rect(tombolX - ukuran, tombolY + ukuran*1.5f, ukuran , ukuran )),"", PausecustomGuiStyle2))	
			{
					Application.LoadLevel(Application.loadedLevel);
				}

			if (GUI.Button((new Rect(tombolX  ,  tombolY +ukuran*1.5f  , ukuran , ukuran)),"", PausecustomGuiStyle4))
			
			  	{
			  	// Advances by build index, so the next level must be the next scene in build
			  	// order.
			  	TunguLoading2(((Application.loadedLevel)+1));//custom fungsi (angka)
				}
				
				if (GUI.Button((new Rect(tombolX + ukuran  ,  tombolY+ukuran*1.5f  , ukuran , ukuran )),"",  PausecustomGuiStyle3))	
			{

				TunguLoading("MenuUtamaInteraktif");
				print ("ganti coy"+Time.timeScale);
				}
				
				
			GUI.EndGroup () ;
			
			
			//save data
			var bisa = "Level_"+((Application.loadedLevel)+1)+"_x";
			var menit ="Level_"+((Application.loadedLevel)+0)+"_y";
			
			
			var tetik ="Level_"+((Application.loadedLevel)+0)+"_z";
			
			int waktuSekarang;
			int waktuTerbaik;
			
	// A missing key reads as 0, so the first win writes 1 and later wins leave it unchanged.
	if ( PlayerPrefs.GetInt(bisa) == 0 )	PlayerPrefs.SetInt(bisa, 1);
	
	// Both parts default to 99 when no record exists, giving 99 + 99 × 60 = 5,439 seconds, which
	// any clock time of 99:59 or less beats.
	waktuTerbaik = PlayerPrefs.GetInt(tetik, 99) + PlayerPrefs.GetInt(menit, 99) *60;
	waktuSekarang = Waktumain_detik + Waktumain_menit*60;
	
		// This runs on every OnGUI call while Menang holds. After the first save the stored time
		// equals the current one, so the strict comparison stops further writes. For example, a
		// stored 1:30 (90 s) against a current 75 s saves 1:15.
		if (waktuTerbaik > waktuSekarang){
				
				PlayerPrefs.SetInt(menit,Waktumain_menit);
					PlayerPrefs.SetInt(tetik,Waktumain_detik);
					
					RecordMuncul = true;

		}
		
		// Record badge drawn to the right of the win panel.
		if (RecordMuncul) 	GUI.Box ((new Rect (tombolX+(ukuran*2), tombolY - ukuran*1.9f,  ukuran*3, ukuran*3)),"", TulisancustomGuiStyle4);
			
			
			
		} else if (pause ){
		
		
			 GUI.depth = 2;
    GUI.BeginGroup (new Rect (0,  0, Screen.width, Screen.height));
    GUI.Box (new Rect (0,  0, Screen.width, Screen.height), "",customGuiStyle1);
    


GUI.Box ((new Rect (tombolX-(ukuran*1.8f), tombolY - ukuran*1.9f,  ukuran*4.6f, ukuran*3.5f)),"", TulisancustomGuiStyle1);




				// Resume: timeScale is restored here, and pause is cleared on the next FixedUpdate
				// through the bantuan_pause handshake.
				if (GUI.Button((new Rect(tombolX - ukuran  ,  tombolY   , ukuran  , ukuran)),"", PausecustomGuiStyle1))
				{
					Time.timeScale = 1;
					bantuan_pause = true; //kondisikan ketika masuk dalam level
				}
				

				// Restart reloads the scene. The flag is reset by Start anyway.
				if (GUI.Button((new Rect(tombolX   ,  tombolY   , ukuran  , ukuran)),"", PausecustomGuiStyle2))
				{
					bantuan_pause = true; //kondisikan ketika masuk dalam level
					Application.LoadLevel(Application.loadedLevel);

				}
				if (GUI.Button((new Rect(tombolX + ukuran , tombolY , ukuran ,  ukuran )),"", PausecustomGuiStyle3))
				{
				
					TunguLoading("MenuUtamaInteraktif");
					 print ("ganti coy");
				}
				
				
				
	GUI.EndGroup () ;
			
		}
		
		
		// Drawn last so the loading cover sits above every panel.
		if(Loading_a) GUI.Box((new Rect(0,0, Screen.width, Screen.height)),"" , customGuiStyle99);
  }
  
    /// <summary>
    /// Same digit row as guiwaktu but sized from a tenth of the screen and positioned from the
    /// panel anchor tombolX/tombolY. On 800 × 600 the row starts near x = 256, y = 300.
    /// </summary>
    public virtual  void guiwaktuMenang () {
		
 
int rectukuran = Screen.width/10;
int tombolX = Screen.width/2-45;
int tombolY = Screen.height/2 - rectukuran/2;

GUI.Box (new Rect(tombolX -(rectukuran*1.24f) ,  tombolY + (rectukuran*0.5f) ,rectukuran,rectukuran), "", JenisNomer(Waktumain_menit/10) );
GUI.Box (new Rect(tombolX -(rectukuran*1.24f)+(rectukuran*0.75f) ,  tombolY + (rectukuran*0.5f) ,rectukuran,rectukuran), "", JenisNomer(Waktumain_menit%10) );
GUI.Box (new Rect(tombolX -(rectukuran*1.24f)+(rectukuran*1.25f) ,  tombolY +( rectukuran*0.5f)  ,rectukuran,rectukuran), "", NumGuiStyle10 );
GUI.Box (new Rect(tombolX -(rectukuran*1.24f)+(rectukuran*1.75f) ,  tombolY + (rectukuran*0.5f)  ,rectukuran,rectukuran), "", JenisNomer(Waktumain_detik/10) );
GUI.Box (new Rect(tombolX -(rectukuran*1.24f)+(rectukuran*2.5f) ,  tombolY +( rectukuran*0.5f)  ,rectukuran,rectukuran), "", JenisNomer(Waktumain_detik%10) );

	
	}
}
