/*
 * Runs a vehicle-selection screen that shows one of sixteen vehicles at a time, chosen by
 * flightindex, which next and Prev step through. Update runs every frame and reads the unlock
 * flags and the coin total from PlayerPrefs. From them it sets which vehicle model and arrows are
 * shown, and whether the play button or the buy button with its price appears. Buyy spends
 * "totalcoins" to set an "unlockedVehN" flag, and Playy stores the chosen vehicle in Veh_number
 * and "SelectedVeh" before loading the level-selection scene. Start resets the selection to
 * vehicle 1 and, on every third start counted in a static field, opens an offer panel. The
 * remaining handlers play a click and pass on to store purchases, rewarded ads, the store page or
 * scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
public class Veh_sel : MonoBehaviour
{
	/// <summary>
	/// Static, so it keeps its value across scene loads. Start resets it to 1 and Playy sets it to
	/// the launched vehicle's number, the same value written to the "SelectedVeh" preference.
	/// </summary>
	public static int Veh_number = 1;
	/// <summary>
	/// Static count of Start runs that survives scene loads. When it reaches 3, Start calls pops
	/// and sets it back to 0, so an offer panel opens on every third entry to this screen.
	/// </summary>
	public static int num;

	/// <summary>
	/// Click sound played first by every public button handler except pops, SceneLoad and
	/// LevelsLoad.
	/// </summary>
	public AudioSource btnz;

	/// <summary>
	/// Used only in Start to draw the theme index i.
	/// </summary>
	System.Random _rnd = new System.Random();




    /// <summary>
    /// Vehicle models in selection order. Update keeps element flightindex-1 active and deactivates
    /// every other element each frame.
    /// </summary>
    public GameObject[] Vehs;
    public GameObject[] Buys;
    public GameObject[] Plays;
    /// <summary>
    /// Offer panels that pops activates according to randnum.
    /// </summary>
    public GameObject coinsbg;
    public GameObject unlockvehBG;
    public GameObject shareBg;
    /// <summary>
    /// Activated by Playy just before the level-selection scene is loaded.
    /// </summary>
    public GameObject Loading_page;
    /// <summary>
    /// BuyBtn and Playbtn are switched as a pair by Update. For vehicles 2 to 16 exactly one of
    /// them is active: Playbtn when the vehicle is unlocked, BuyBtn otherwise.
    /// </summary>
    public GameObject BuyBtn;
    public GameObject Playbtn;
    /// <summary>
    /// Holds the price of the locked vehicle on show. Update writes it only in the locked branch,
    /// so while an unlocked vehicle is shown it keeps the last price written.
    /// </summary>
    public Text price;
  
    /// <summary>
    /// One-based position of the vehicle on show. Update draws the screen for values 1 to 16, next
    /// and Prev move it by one, and Start puts it back to 1.
    /// </summary>
    public int flightindex;
	/// <summary>
	/// Update hides Prevz on vehicle 1 and Nextz on vehicle 16, and shows both for every vehicle in
	/// between.
	/// </summary>
	public GameObject Nextz;
	public GameObject Prevz;
	public int levelget;
	/// <summary>
	/// Rewritten every frame from the "totalcoins" preference.
	/// </summary>
	public Text Coins;

    /// <summary>
    /// Opened by Store and closed by Store_Close.
    /// </summary>
    public GameObject StorePage;


    /// <summary>
    /// Theme choice drawn in Start and read by SceneLoad. The loop counters named i in Update are
    /// locals that shadow this field, so drawing the screen never changes it.
    /// </summary>
    public int i;
    /// <summary>
    /// Offer choice drawn in Start and read by pops.
    /// </summary>
    public int randnum;

	/// <summary>
	/// Runs once each time the scene loads. The preference defaults are written before anything
	/// else, and the offer check runs last, after the selection has been reset.
	/// </summary>
	void Start ()
	{

		// The flag is written only when it is missing. Buyy changes it to 2 after the first
		// purchase, so a flag that has already been used is left alone here.
		if(!PlayerPrefs.HasKey("isshownunlockvehicleach"))
		{
			PlayerPrefs.SetInt("isshownunlockvehicleach",1);
		}
		
		// Counted before the check at the end of Start, so the third entry itself triggers the
		// offer.
		num++;
		// Restores the master volume from the saved "SoundValue". Playy sets the volume to 0
		// before leaving, so this is where sound returns when the screen loads again.
		AudioListener.volume = PlayerPrefs.GetFloat("SoundValue");
        
        // The integer overload of UnityEngine.Random.Range excludes its upper bound, so randnum is
        // 0 or 1.
        randnum = UnityEngine.Random.Range(0, 2);
        // Next(0, 4) excludes 4, so i is 0 to 3. Each of these values maps to one of the four
        // theme scenes in SceneLoad.
        i = _rnd.Next(0, 4);

		// Vehicle 1 costs nothing. Its flag is written when missing so that Update shows the play
		// button for it and Playy accepts it.
		if(!PlayerPrefs.HasKey("unlockedVeh1"))
		{
			PlayerPrefs.SetInt("unlockedVeh1",1);
		}
		// The selection always restarts at vehicle 1, and the saved choice is overwritten with 1,
		// whatever was picked before.
		flightindex = 1;
        Veh_number = 1;
		PlayerPrefs.SetInt("SelectedVeh",1);
        print("randomnum" +i);

        // Example: num reads 1, 2, then 3 over three entries. On the third, pops runs and num
        // drops to 0, so the count starts over.
        if (num == 3)
        {
			print("three times");
            pops();
            num = 0;
        }
	}

    /// <summary>
    /// Activates the panel that matches randnum. It hides no other panel, so a panel that is
    /// already open stays open.
    /// </summary>
    public void pops()
    {
        if (randnum == 0)
        {
            coinsbg.SetActive(true);
        }
        if (randnum == 1)
        {
            unlockvehBG.SetActive(true);
        }
        if (randnum == 2)
        {
            shareBg.SetActive(true);
        }
    }
	/// <summary>
	/// Redraws the whole screen every frame from flightindex and PlayerPrefs instead of reacting to
	/// changes. An unlock written by Buyy, or anywhere else, therefore appears on the next frame
	/// with no extra call. Each branch sets the arrows, shows only Vehs[flightindex-1], and then
	/// shows Play when the flag is 1, or the price and Buy otherwise.
	/// </summary>
	void Update ()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a new player sees 0. Concatenating
		// with string.Empty turns the number into text.
		Coins.text = string.Empty+PlayerPrefs.GetInt("totalcoins");

        
		// This branch has no locked case. If "unlockedVeh1" were not 1, both buttons would keep
		// their previous state, which is why Start writes the flag.
		if(flightindex==1)
		{
			// Example: with flightindex 1 only Vehs[0] stays active. If Vehs had fewer elements
			// than flightindex, no element would match and every model would be hidden.
			for(int i=0;i<Vehs.Length;i++)
			{
				if(i == flightindex-1)
				{
					Vehs[i].SetActive(true);
				}else{
					Vehs[i].SetActive(false);
				}
			}
            

			// Writes no price, because vehicle 1 has no branch in Buyy.
			if(PlayerPrefs.GetInt("unlockedVeh1")==1)
			{
				Playbtn.SetActive(true);
				BuyBtn.SetActive(false);
			}

			// The first vehicle has no predecessor, so only the forward arrow is shown.
			Prevz.SetActive(false);
			Nextz.SetActive(true);
		}
        // Vehicles 2 to 15 share one layout with both arrows shown. Example: flightindex 2 with no
        // "unlockedVeh2" key reads 0, so price shows "5000", BuyBtn is shown and Playbtn is
        // hidden.
        if (flightindex == 2)
        {
			Nextz.SetActive(true);
			Prevz.SetActive(true);
			for (int i = 0; i < Vehs.Length; i++)
			{
				if (i == flightindex-1)
				{
					Vehs[i].SetActive(true);
				}
				else
				{
					Vehs[i].SetActive(false);
				}
			}
	
			// The flag becomes 1 only through Buyy or outside this class. Any other value,
			// including a missing key, counts as locked.
			if(PlayerPrefs.GetInt("unlockedVeh2")==1)
			{
				BuyBtn.SetActive(false);
				Playbtn.SetActive(true);
			}else{
                // This price must match the coin threshold Buyy checks for the same index. Here
                // both are 5000.
                price.text = "5000";				
				BuyBtn.SetActive(true);
				Playbtn.SetActive(false);
			}
        }
        // Same layout as vehicle 2, and the print logs once per frame while vehicle 3 is on show.
        if (flightindex == 3)
        {
			print("reached");
			
			Prevz.SetActive(true);
			Nextz.SetActive(true);
			for (int i = 0; i < Vehs.Length; i++)
			{
				if (i == flightindex-1)
				{
					Vehs[i].SetActive(true);
				}
				else
				{
					Vehs[i].SetActive(false);
				}
			}
	
			if(PlayerPrefs.GetInt("unlockedVeh3")==1)
			{
				Playbtn.SetActive(true);
				BuyBtn.SetActive(false);
			}else{
                // Matches Buyy's 8000 threshold for index 3.
                price.text = "8000";				
				BuyBtn.SetActive(true);
				Playbtn.SetActive(false);
			}
        }
        // Vehicle 4, priced 10000 both here and in Buyy.
        if (flightindex == 4)
        {
			Prevz.SetActive(true);
			Nextz.SetActive(true);
			for (int i = 0; i < Vehs.Length; i++)
			{
				if (i == flightindex-1)
				{
					Vehs[i].SetActive(true);
				}
				else
				{
					Vehs[i].SetActive(false);
				}
			}
	
			if(PlayerPrefs.GetInt("unlockedVeh4")==1)
			{
				Playbtn.SetActive(true);
				BuyBtn.SetActive(false);
			}else{
                price.text = "10000";				
				BuyBtn.SetActive(true);
				Playbtn.SetActive(false);
			}
        }
        // Vehicle 5, priced 15000 both here and in Buyy.
        if (flightindex == 5)
        {
           	Prevz.SetActive(true);
			Nextz.SetActive(true);
			for (int i = 0; i < Vehs.Length; i++)
			{
				if (i == flightindex-1)
				{
					Vehs[i].SetActive(true);
				}
				else
				{
					Vehs[i].SetActive(false);
				}
			}
	
			if(PlayerPrefs.GetInt("unlockedVeh5")==1)
			{
				Playbtn.SetActive(true);
				BuyBtn.SetActive(false);
			}else{
                price.text = "15000";				
				BuyBtn.SetActive(true);
				Playbtn.SetActive(false);
			}
        }

        // From vehicle 6 up to 13, prices rise by 5000 per step, from 20000 to 55000.
        if (flightindex == 6)
        {
            Prevz.SetActive(true);
            Nextz.SetActive(true);
            for (int i = 0; i < Vehs.Length; i++)
            {
                if (i == flightindex - 1)
                {
                    Vehs[i].SetActive(true);
                }
                else
                {
                    Vehs[i].SetActive(false);
                }
            }

            if (PlayerPrefs.GetInt("unlockedVeh6") == 1)
            {
                Playbtn.SetActive(true);
                BuyBtn.SetActive(false);
            }
            else
            {
                price.text = "20000";
                BuyBtn.SetActive(true);
                Playbtn.SetActive(false);
            }
        }

        if (flightindex == 7)
        {
            Prevz.SetActive(true);
            Nextz.SetActive(true);
            for (int i = 0; i < Vehs.Length; i++)
            {
                if (i == flightindex - 1)
                {
                    Vehs[i].SetActive(true);
                }
                else
                {
                    Vehs[i].SetActive(false);
                }
            }

            if (PlayerPrefs.GetInt("unlockedVeh7") == 1)
            {
                Playbtn.SetActive(true);
                BuyBtn.SetActive(false);
            }
            else
            {
                price.text = "25000";
                BuyBtn.SetActive(true);
                Playbtn.SetActive(false);
            }
        }

        // Vehicle 8, priced 30000 both here and in Buyy.
        if (flightindex == 8)
        {
            Prevz.SetActive(true);
            Nextz.SetActive(true);
            for (int i = 0; i < Vehs.Length; i++)
            {
                if (i == flightindex - 1)
                {
                    Vehs[i].SetActive(true);
                }
                else
                {
                    Vehs[i].SetActive(false);
                }
            }

            if (PlayerPrefs.GetInt("unlockedVeh8") == 1)
            {
                Playbtn.SetActive(true);
                BuyBtn.SetActive(false);
            }
            else
            {
                price.text = "30000";
                BuyBtn.SetActive(true);
                Playbtn.SetActive(false);
            }
        }

        if (flightindex == 9)
        {
            Prevz.SetActive(true);
            Nextz.SetActive(true);
            for (int i = 0; i < Vehs.Length; i++)
            {
                if (i == flightindex - 1)
                {
                    Vehs[i].SetActive(true);
                }
                else
                {
                    Vehs[i].SetActive(false);
                }
            }

            if (PlayerPrefs.GetInt("unlockedVeh9") == 1)
            {
                Playbtn.SetActive(true);
                BuyBtn.SetActive(false);
            }
            else
            {
                price.text = "35000";
                BuyBtn.SetActive(true);
                Playbtn.SetActive(false);
            }
        }

        // Vehicle 10, priced 40000 both here and in Buyy.
        if (flightindex == 10)
        {
            Prevz.SetActive(true);
            Nextz.SetActive(true);
            for (int i = 0; i < Vehs.Length; i++)
            {
                if (i == flightindex - 1)
                {
                    Vehs[i].SetActive(true);
                }
                else
                {
                    Vehs[i].SetActive(false);
                }
            }

            if (PlayerPrefs.GetInt("unlockedVeh10") == 1)
            {
                Playbtn.SetActive(true);
                BuyBtn.SetActive(false);
            }
            else
            {
                price.text = "40000";
                BuyBtn.SetActive(true);
                Playbtn.SetActive(false);
            }
        }

        if (flightindex == 11)
        {
            Prevz.SetActive(true);
            Nextz.SetActive(true);
            for (int i = 0; i < Vehs.Length; i++)
            {
                if (i == flightindex - 1)
                {
                    Vehs[i].SetActive(true);
                }
                else
                {
                    Vehs[i].SetActive(false);
                }
            }

            if (PlayerPrefs.GetInt("unlockedVeh11") == 1)
            {
                Playbtn.SetActive(true);
                BuyBtn.SetActive(false);
            }
            else
            {
                price.text = "45000";
                BuyBtn.SetActive(true);
                Playbtn.SetActive(false);
            }
        }

        // Vehicle 12, priced 50000 both here and in Buyy.
        if (flightindex == 12)
        {
            Prevz.SetActive(true);
            Nextz.SetActive(true);
            for (int i = 0; i < Vehs.Length; i++)
            {
                if (i == flightindex - 1)
                {
                    Vehs[i].SetActive(true);
                }
                else
                {
                    Vehs[i].SetActive(false);
                }
            }

            if (PlayerPrefs.GetInt("unlockedVeh12") == 1)
            {
                Playbtn.SetActive(true);
                BuyBtn.SetActive(false);
            }
            else
            {
                price.text = "50000";
                BuyBtn.SetActive(true);
                Playbtn.SetActive(false);
            }
        }

        if (flightindex == 13)
        {
            Prevz.SetActive(true);
            Nextz.SetActive(true);
            for (int i = 0; i < Vehs.Length; i++)
            {
                if (i == flightindex - 1)
                {
                    Vehs[i].SetActive(true);
                }
                else
                {
                    Vehs[i].SetActive(false);
                }
            }

            if (PlayerPrefs.GetInt("unlockedVeh13") == 1)
            {
                Playbtn.SetActive(true);
                BuyBtn.SetActive(false);
            }
            else
            {
                price.text = "55000";
                BuyBtn.SetActive(true);
                Playbtn.SetActive(false);
            }
        }

        // Vehicle 14 steps up by 10000 to 65000, and vehicle 15 by 10000 again to 75000. Buyy uses
        // the same amounts.
        if (flightindex == 14)
        {
            Prevz.SetActive(true);
            Nextz.SetActive(true);
            for (int i = 0; i < Vehs.Length; i++)
            {
                if (i == flightindex - 1)
                {
                    Vehs[i].SetActive(true);
                }
                else
                {
                    Vehs[i].SetActive(false);
                }
            }

            if (PlayerPrefs.GetInt("unlockedVeh14") == 1)
            {
                Playbtn.SetActive(true);
                BuyBtn.SetActive(false);
            }
            else
            {
                price.text = "65000";
                BuyBtn.SetActive(true);
                Playbtn.SetActive(false);
            }
        }

        if (flightindex == 15)
        {
            Prevz.SetActive(true);
            Nextz.SetActive(true);
            for (int i = 0; i < Vehs.Length; i++)
            {
                if (i == flightindex - 1)
                {
                    Vehs[i].SetActive(true);
                }
                else
                {
                    Vehs[i].SetActive(false);
                }
            }

            if (PlayerPrefs.GetInt("unlockedVeh15") == 1)
            {
                Playbtn.SetActive(true);
                BuyBtn.SetActive(false);
            }
            else
            {
                price.text = "75000";
                BuyBtn.SetActive(true);
                Playbtn.SetActive(false);
            }
        }

        // The last vehicle has no successor, so Nextz is hidden and only Prevz is shown. Its price
        // of 80000 matches Buyy.
        if (flightindex == 16)
        {
            Nextz.SetActive(false);
            Prevz.SetActive(true);
            for (int i = 0; i < Vehs.Length; i++)
            {
                if (i == flightindex - 1)
                {
                    Vehs[i].SetActive(true);
                }
                else
                {
                    Vehs[i].SetActive(false);
                }
            }

            if (PlayerPrefs.GetInt("unlockedVeh16") == 1)
            {
                Playbtn.SetActive(true);
                BuyBtn.SetActive(false);
            }
            else
            {
                price.text = "80000";
                BuyBtn.SetActive(true);
                Playbtn.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Moves to the following vehicle. Nothing is redrawn here: the next Update call shows the
    /// model and buttons for the new index.
    /// </summary>
    public void next()
    {
		btnz.Play();
        print("next");
        // The bound is checked before the increment.
        if (flightindex <= 16)
        {
            flightindex++;
        }
    }
    /// <summary>
    /// Moves to the preceding vehicle. As with next, the redraw happens in the following Update.
    /// </summary>
    public void Prev()
    {
		btnz.Play();
        print("Prev");
        print(flightindex);
        // The value is checked before the decrement.
        if (flightindex != 0)
        {
            flightindex--;
            print(flightindex);
        }
    }
    /// <summary>
    /// Leaves for the scene named "Menu" using the name-based scene load.
    /// </summary>
    public void Back()
    {
		btnz.Play();
        print("back");
        Application.LoadLevel("Menu");
    }

    /// <summary>
    /// Loads the theme scene picked by the random i drawn in Start. Example: i = 2 loads "Theme3".
    /// It plays no click sound.
    /// </summary>
    public void SceneLoad()
    {
        if (i == 0)
        {
            Application.LoadLevel("Theme1");
        }
        if (i == 1)
        {
            Application.LoadLevel("Theme2");
        }
        if (i == 2)
        {
            Application.LoadLevel("Theme3");
        }
        if (i == 3)
        {
            Application.LoadLevel("Theme4");
        }
        if (i == 4)
        {
            Application.LoadLevel("Theme4");
        }
    }
	/// <summary>
	/// Loads the "LevelSelection" scene. Playy calls it last, after the vehicle choice has been
	/// stored.
	/// </summary>
	public void LevelsLoad()
	{

        Application.LoadLevel("LevelSelection");

	
	}
    /// <summary>
    /// Only the branch whose number equals flightindex and whose unlock flag is 1 does anything. A
    /// locked vehicle therefore produces the click and nothing more. Inside a branch the order is:
    /// store the choice, mute, show the loading page, then load.
    /// </summary>
    public void Playy()
    {
		btnz.Play();
        print("play");
        // Example: flightindex 1 with the flag that Start seeds sets Veh_number and "SelectedVeh"
        // to 1 and then loads the level selection.
        if (PlayerPrefs.GetInt("unlockedVeh1") == 1 && flightindex == 1)
        {
            print("veh1");
            Veh_number = 1;
            PlayerPrefs.SetInt("SelectedVeh", 1);
     		// Silences all audio before the scene change. Start restores the saved level the next
     		// time this screen loads.
     		AudioListener.volume=0;
            Loading_page.SetActive(true);
            LevelsLoad();
		}
        // The later branches repeat the pattern of vehicle 1 for vehicles 2 to 16.
        if (PlayerPrefs.GetInt("unlockedVeh2") == 1 && flightindex == 2)
        {
            print("veh2");
            Veh_number = 2;
            PlayerPrefs.SetInt("SelectedVeh", 2);
     		AudioListener.volume=0;
            Loading_page.SetActive(true);
            LevelsLoad();
		}
        if (PlayerPrefs.GetInt("unlockedVeh3") == 1 && flightindex == 3)
        {
            print("veh3");
            Veh_number = 3;
            PlayerPrefs.SetInt("SelectedVeh", 3);
     		AudioListener.volume=0;
            Loading_page.SetActive(true);
            LevelsLoad();
		}
        if (PlayerPrefs.GetInt("unlockedVeh4") == 1 && flightindex == 4)
        {
            print("veh4");
            Veh_number = 4;
            PlayerPrefs.SetInt("SelectedVeh", 4);
     		AudioListener.volume=0;
            Loading_page.SetActive(true);
            LevelsLoad();
		}
        if (PlayerPrefs.GetInt("unlockedVeh5") == 1 && flightindex == 5)
        {
            print("veh5");
            Veh_number = 5;
            PlayerPrefs.SetInt("SelectedVeh", 5);
     		AudioListener.volume=0;
            Loading_page.SetActive(true);
            LevelsLoad();
		}
        if (PlayerPrefs.GetInt("unlockedVeh6") == 1 && flightindex == 6)
        {
            print("veh6");
            Veh_number = 6;
            PlayerPrefs.SetInt("SelectedVeh", 6);
     		AudioListener.volume=0;
            Loading_page.SetActive(true);
            LevelsLoad();
		}
        if (PlayerPrefs.GetInt("unlockedVeh7") == 1 && flightindex == 7)
        {
            print("veh7");
            Veh_number = 7;
            PlayerPrefs.SetInt("SelectedVeh", 7);
     		AudioListener.volume=0;
            Loading_page.SetActive(true);
            LevelsLoad();
		}
        if (PlayerPrefs.GetInt("unlockedVeh8") == 1 && flightindex == 8)
        {
            print("veh8");
            Veh_number = 8;
            PlayerPrefs.SetInt("SelectedVeh", 8);
     		AudioListener.volume=0;
            Loading_page.SetActive(true);
            LevelsLoad();
		}
        if (PlayerPrefs.GetInt("unlockedVeh9") == 1 && flightindex == 9)
        {
            print("veh9");
            Veh_number = 9;
            PlayerPrefs.SetInt("SelectedVeh", 9);
     		AudioListener.volume=0;
            Loading_page.SetActive(true);
            LevelsLoad();
		}
        if (PlayerPrefs.GetInt("unlockedVeh10") == 1 && flightindex == 10)
        {
            print("veh10");
            Veh_number = 10;
            PlayerPrefs.SetInt("SelectedVeh", 10);
     		AudioListener.volume=0;
            Loading_page.SetActive(true);
            LevelsLoad();
		}
        if (PlayerPrefs.GetInt("unlockedVeh11") == 1 && flightindex == 11)
        {
            print("veh11");
            Veh_number = 11;
            PlayerPrefs.SetInt("SelectedVeh", 11);
     		AudioListener.volume=0;
            Loading_page.SetActive(true);
            LevelsLoad();
		}
        if (PlayerPrefs.GetInt("unlockedVeh12") == 1 && flightindex == 12)
        {
            print("veh12");
            Veh_number = 12;
            PlayerPrefs.SetInt("SelectedVeh", 12);
     		AudioListener.volume=0;
            Loading_page.SetActive(true);
            LevelsLoad();
		}
        if (PlayerPrefs.GetInt("unlockedVeh13") == 1 && flightindex == 13)
        {
            print("veh13");
            Veh_number = 13;
            PlayerPrefs.SetInt("SelectedVeh", 13);
     		AudioListener.volume=0;
            Loading_page.SetActive(true);
            LevelsLoad();
		}
        if (PlayerPrefs.GetInt("unlockedVeh14") == 1 && flightindex == 14)
        {
            print("veh14");
            Veh_number = 14;
            PlayerPrefs.SetInt("SelectedVeh", 14);
     		AudioListener.volume=0;
            Loading_page.SetActive(true);
            LevelsLoad();
		}
        if (PlayerPrefs.GetInt("unlockedVeh15") == 1 && flightindex == 15)
        {
            print("veh15");
            Veh_number = 15;
            PlayerPrefs.SetInt("SelectedVeh", 15);
     		AudioListener.volume=0;
            Loading_page.SetActive(true);
            LevelsLoad();
		}
        if (PlayerPrefs.GetInt("unlockedVeh16") == 1 && flightindex == 16)
        {
            print("veh16");
            Veh_number = 16;
            PlayerPrefs.SetInt("SelectedVeh", 16);
     		AudioListener.volume=0;
            Loading_page.SetActive(true);
            LevelsLoad();
		}
    }
    /// <summary>
    /// Each branch requires one specific flightindex, so at most one purchase happens per call.
    /// Vehicle 1 has no branch. When coins are short, nothing changes and no message is shown.
    /// </summary>
    public void Buyy()
    {
		btnz.Play();
        print("flightindex" + flightindex);
        // Example: with totalcoins 12000 and flightindex 4, the 10000 branch sets "unlockedVeh4"
        // to 1 and leaves 2000 coins, and the next Update swaps Buy for Play. With 9000 coins no
        // branch runs.
        if (PlayerPrefs.GetInt("totalcoins")>= 5000 && flightindex == 2)
        {
            PlayerPrefs.SetInt("unlockedVeh2", 1);
			// The balance is read again after the check, so the subtraction can't take it below
			// zero.
			PlayerPrefs.SetInt("totalcoins",PlayerPrefs.GetInt("totalcoins") - 5000);
			// Reports achievement 4 only for the first vehicle ever bought. A flag of 1 triggers
			// the call and is then set to 2, so every later purchase skips it.
			if(PlayerPrefs.GetInt("isshownunlockvehicleach") ==1)
			{
				PlayGameServicesHandler.Instance.UnlockAchievement(4);//unlockvehicleachievemnent
				             PlayerPrefs.SetInt("isshownunlockvehicleach",2);
			}
        }
        // Each later branch repeats the pattern with its own price and the matching unlock flag.
        if (PlayerPrefs.GetInt("totalcoins") >= 8000 && flightindex == 3)
        {
            PlayerPrefs.SetInt("unlockedVeh3", 1);
            PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") - 8000);
			if(PlayerPrefs.GetInt("isshownunlockvehicleach") ==1)
			{
				PlayGameServicesHandler.Instance.UnlockAchievement(4);//unlockvehicleachievemnent
				            PlayerPrefs.SetInt("isshownunlockvehicleach",2);
			}
        }
        if (PlayerPrefs.GetInt("totalcoins") >= 10000 && flightindex == 4)
        {
            PlayerPrefs.SetInt("unlockedVeh4", 1);
            PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") - 10000);
			if(PlayerPrefs.GetInt("isshownunlockvehicleach") ==1)
			{
				PlayGameServicesHandler.Instance.UnlockAchievement(4);//unlockvehicleachievemnent
				            PlayerPrefs.SetInt("isshownunlockvehicleach",2);
			}
        }
        if (PlayerPrefs.GetInt("totalcoins") >= 15000 && flightindex == 5)
        {
            PlayerPrefs.SetInt("unlockedVeh5", 1);
            PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") - 15000);
			if(PlayerPrefs.GetInt("isshownunlockvehicleach") ==1)
			{
				PlayGameServicesHandler.Instance.UnlockAchievement(4);//unlockvehicleachievemnent
				            PlayerPrefs.SetInt("isshownunlockvehicleach",2);
			}
        }

        if (PlayerPrefs.GetInt("totalcoins") >= 20000 && flightindex == 6)
        {
            PlayerPrefs.SetInt("unlockedVeh6", 1);
            PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") - 20000);
			if(PlayerPrefs.GetInt("isshownunlockvehicleach") ==1)
			{
				PlayGameServicesHandler.Instance.UnlockAchievement(4);//unlockvehicleachievemnent
				            PlayerPrefs.SetInt("isshownunlockvehicleach",2);
			}
        }

        if (PlayerPrefs.GetInt("totalcoins") >= 25000 && flightindex == 7)
        {
            PlayerPrefs.SetInt("unlockedVeh7", 1);
            PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") - 25000);
			if(PlayerPrefs.GetInt("isshownunlockvehicleach") ==1)
			{
				PlayGameServicesHandler.Instance.UnlockAchievement(4);//unlockvehicleachievemnent
				            PlayerPrefs.SetInt("isshownunlockvehicleach",2);
			}
        }

        if (PlayerPrefs.GetInt("totalcoins") >= 30000 && flightindex == 8)
        {
            PlayerPrefs.SetInt("unlockedVeh8", 1);
            PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") - 30000);
			if(PlayerPrefs.GetInt("isshownunlockvehicleach") ==1)
			{
				PlayGameServicesHandler.Instance.UnlockAchievement(4);//unlockvehicleachievemnent
				            PlayerPrefs.SetInt("isshownunlockvehicleach",2);
			}
        }
        if (PlayerPrefs.GetInt("totalcoins") >= 35000 && flightindex == 9)
        {
            PlayerPrefs.SetInt("unlockedVeh9", 1);
            PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") - 35000);
			if(PlayerPrefs.GetInt("isshownunlockvehicleach") ==1)
			{
				PlayGameServicesHandler.Instance.UnlockAchievement(4);//unlockvehicleachievemnent
				            PlayerPrefs.SetInt("isshownunlockvehicleach",2);
			}
        }
        if (PlayerPrefs.GetInt("totalcoins") >= 40000 && flightindex == 10)
        {
            PlayerPrefs.SetInt("unlockedVeh10", 1);
            PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") - 40000);
			if(PlayerPrefs.GetInt("isshownunlockvehicleach") ==1)
			{
				PlayGameServicesHandler.Instance.UnlockAchievement(4);//unlockvehicleachievemnent
				            PlayerPrefs.SetInt("isshownunlockvehicleach",2);
			}
        }
        if (PlayerPrefs.GetInt("totalcoins") >= 45000 && flightindex == 11)
        {
            PlayerPrefs.SetInt("unlockedVeh11", 1);
            PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") - 45000);
			if(PlayerPrefs.GetInt("isshownunlockvehicleach") ==1)
			{
				PlayGameServicesHandler.Instance.UnlockAchievement(4);//unlockvehicleachievemnent
				            PlayerPrefs.SetInt("isshownunlockvehicleach",2);
			}
        }
        if (PlayerPrefs.GetInt("totalcoins") >= 50000 && flightindex == 12)
        {
            PlayerPrefs.SetInt("unlockedVeh12", 1);
            PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") - 50000);
			if(PlayerPrefs.GetInt("isshownunlockvehicleach") ==1)
			{
				PlayGameServicesHandler.Instance.UnlockAchievement(4);//unlockvehicleachievemnent
				            PlayerPrefs.SetInt("isshownunlockvehicleach",2);
			}
        }
        if (PlayerPrefs.GetInt("totalcoins") >= 55000 && flightindex == 13)
        {
            PlayerPrefs.SetInt("unlockedVeh13", 1);
            PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") - 55000);
			if(PlayerPrefs.GetInt("isshownunlockvehicleach") ==1)
			{
				PlayGameServicesHandler.Instance.UnlockAchievement(4);//unlockvehicleachievemnent
				            PlayerPrefs.SetInt("isshownunlockvehicleach",2);
			}
        }
        if (PlayerPrefs.GetInt("totalcoins") >= 65000 && flightindex == 14)
        {
            PlayerPrefs.SetInt("unlockedVeh14", 1);
            PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") - 65000);
			if(PlayerPrefs.GetInt("isshownunlockvehicleach") ==1)
			{
				PlayGameServicesHandler.Instance.UnlockAchievement(4);//unlockvehicleachievemnent
				            PlayerPrefs.SetInt("isshownunlockvehicleach",2);
			}
        }

        if (PlayerPrefs.GetInt("totalcoins") >= 75000 && flightindex == 15)
        {
            PlayerPrefs.SetInt("unlockedVeh15", 1);
            PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") - 75000);
		if(PlayerPrefs.GetInt("isshownunlockvehicleach") ==1)
			{
				PlayGameServicesHandler.Instance.UnlockAchievement(4);//unlockvehicleachievemnent
				            PlayerPrefs.SetInt("isshownunlockvehicleach",2);
			}
        }

        // The last and most expensive vehicle. Its achievement check is the same shared one-time
        // flag.
        if (PlayerPrefs.GetInt("totalcoins") >= 80000 && flightindex == 16)
        {
            PlayerPrefs.SetInt("unlockedVeh16", 1);
            PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") - 80000);
			if(PlayerPrefs.GetInt("isshownunlockvehicleach") ==1)
			{
				PlayGameServicesHandler.Instance.UnlockAchievement(4);//unlockvehicleachievemnent
				            PlayerPrefs.SetInt("isshownunlockvehicleach",2);
			}
        }
    }

    public void Unlockevrythng()
    {
		btnz.Play();
        print("Unlockevrythng");
    }
    /// <summary>
    /// Passes product index 2 to Purchaser, the same index Btn7 uses. No unlock flag is set here,
    /// and Update shows any flag change on the next frame.
    /// </summary>
    public void Unlockalplanes()
    {
		btnz.Play();
        print("UnlockallVeh");
        Purchaser.Instance.BuyProductID(2);
    }
    /// <summary>
    /// Requests a rewarded video tagged with the coins reward type. No coins are added here, but
    /// Update shows any new "totalcoins" value on the following frame.
    /// </summary>
    public void FreeCoins()
    {
		btnz.Play();
		AdsManager.Instance.ShowRewardedVideo(RewardType.Coins); 
    }
    /// <summary>
    /// Opens the store overlay without leaving the scene.
    /// </summary>
    public void Store()
    {
		btnz.Play();
        print("store");
        StorePage.SetActive(true);
    }
    public void Store_Close()
    {
		btnz.Play();
        print("storeclose");
        StorePage.SetActive(false);
    }

    /// <summary>
    /// Btn1 to Btn7 pass product indices 3, 4, 5, 6, 7, 1 and 2 to Purchaser, in that order.
    /// </summary>
    public void Btn1()
    {
		btnz.Play();
        print("btn1");
        Purchaser.Instance.BuyProductID(3);

    }
    public void Btn2()
    {
		btnz.Play();
        print("btn2");
		        Purchaser.Instance.BuyProductID(4);

    }
    public void Btn3()
    {
		btnz.Play();
        print("btn3");
		        Purchaser.Instance.BuyProductID(5);


    }
    public void Btn4()
    {
		btnz.Play();
        print("btn4");
		        Purchaser.Instance.BuyProductID(6);


    }
    public void Btn5()
    {
		btnz.Play();
        print("btn5");
		        Purchaser.Instance.BuyProductID(7);


    }
    /// <summary>
    /// Passes product index 1.
    /// </summary>
    public void Btn6()
    {
		btnz.Play();
        print("btn6");
		        Purchaser.Instance.BuyProductID(1);
    }
    /// <summary>
    /// Passes the same product index as Unlockalplanes.
    /// </summary>
    public void Btn7()
    {
		btnz.Play();
        print("btn7");
		        Purchaser.Instance.BuyProductID(2);
    }
}
