/*
 * Reads the saved "unlock" progress from PlayerPrefs at startup and shows the level buttons up to
 * that number while hiding their lock overlays. Each unlocklevelN method first calls the method
 * for the level below it, so one call works down to level 2 and reveals every button from 2
 * through N. Saved values outside 2 to 15, including a missing key, which PlayerPrefs reads as 0,
 * leave the scene as it was set up. b1 and lock1 are never changed here.
 */
using UnityEngine;

public class LOCKMANAGERSCRIPT : MonoBehaviour {
    /// <summary>
    /// The buttons b2 to b15 are switched on as their levels unlock. All of them must be assigned
    /// in the Inspector, or the unlock calls fail on a null reference.
    /// </summary>
    public GameObject b1, b2, b3, b4, b5, b6, b7, b8, b9, b10, b11, b12, b13, b14, b15;
    /// <summary>
    /// The lock overlays lock2 to lock15 are switched off alongside the matching button.
    /// </summary>
    public GameObject lock1, lock2, lock3, lock4, lock5, lock6, lock7, lock8, lock9, lock10, lock11, lock12, lock13, lock14, lock15;

    void Start()
    {
        // For example, a saved value of 5 calls unlocklevel5, which chains through 4 and 3 down to
        // 2. That activates b2 to b5 and hides lock2 to lock5.
        if (PlayerPrefs.GetInt("unlock") == 2)
        {
            unlocklevel2();
        }

        else if (PlayerPrefs.GetInt("unlock") == 3)
        {
            unlocklevel3();
        }
        else if (PlayerPrefs.GetInt("unlock") == 4)
        {
            unlocklevel4();
        }
        else if (PlayerPrefs.GetInt("unlock") == 5)
        {
            unlocklevel5();
        }
        else if (PlayerPrefs.GetInt("unlock") == 6)
        {
            unlocklevel6();
        }
        else if (PlayerPrefs.GetInt("unlock") == 7)
        {
            unlocklevel7();
        }
        else if (PlayerPrefs.GetInt("unlock") == 8)
        {
            unlocklevel8();
        }
        else if (PlayerPrefs.GetInt("unlock") == 9)
        {
            unlocklevel9();
        }
        else if (PlayerPrefs.GetInt("unlock") == 10)
        {
            unlocklevel10();
        }
        else if (PlayerPrefs.GetInt("unlock") == 11)
        {
            unlocklevel11();
        }
        else if (PlayerPrefs.GetInt("unlock") == 12)
        {
            unlocklevel12();
        }
        else if (PlayerPrefs.GetInt("unlock") == 13)
        {
            unlocklevel13();
        }
        else if (PlayerPrefs.GetInt("unlock") == 14)
        {
            unlocklevel14();
        }
        else if (PlayerPrefs.GetInt("unlock") == 15)
        {
            unlocklevel15();
        }
    }
    void Update () {
		
	}

    /// <summary>
    /// This is the bottom of the chain. It does not call any other unlock method.
    /// </summary>
    public void unlocklevel2()
    {
        b2.SetActive(true);
        lock2.SetActive(false);
    }
    public void unlocklevel3()
    {
        // Unlocking the previous level first keeps unlocks cumulative. Without this call, only the
        // newest button would appear.
        unlocklevel2();
        b3.SetActive(true);
        lock3.SetActive(false);
    }

    public void unlocklevel4()
    {
        unlocklevel3();
        b4.SetActive(true);
        lock4.SetActive(false);
    }

    public void unlocklevel5()
    {
        unlocklevel4();
        b5.SetActive(true);
        lock5.SetActive(false);
    }

    public void unlocklevel6()
    {
        unlocklevel5();
        b6.SetActive(true);
        lock6.SetActive(false);
    }

    public void unlocklevel7()
    {
        unlocklevel6();
        b7.SetActive(true);
        lock7.SetActive(false);
    }

    public void unlocklevel8()
    {
        unlocklevel7();
        b8.SetActive(true);
        lock8.SetActive(false);
    }

    public void unlocklevel9()
    {
        unlocklevel8();
        b9.SetActive(true);
        lock9.SetActive(false);
    }

    public void unlocklevel10()
    {
        unlocklevel9();
        b10.SetActive(true);
        lock10.SetActive(false);
    }

    public void unlocklevel11()
    {
        unlocklevel10();
        b11.SetActive(true);
        lock11.SetActive(false);
    }

    public void unlocklevel12()
    {
        unlocklevel11();
        b12.SetActive(true);
        lock12.SetActive(false);
    }

    public void unlocklevel13()
    {
        unlocklevel12();
        b13.SetActive(true);
        lock13.SetActive(false);
    }

    public void unlocklevel14()
    {
        unlocklevel13();
        b14.SetActive(true);
        lock14.SetActive(false);
    }
    /// <summary>
    /// This is the highest level that Start reacts to. Saved values above 15 unlock nothing.
    /// </summary>
    public void unlocklevel15()
    {
        unlocklevel14();
        b15.SetActive(true);
        lock15.SetActive(false);
    }
}
