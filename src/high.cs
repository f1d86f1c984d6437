using UnityEngine;
using System;

[System.Serializable]
public class high : MonoBehaviour
{
  [NonSerialized]
  public static int a;
  
  public high()
  {
  }
  
  public virtual void Start()
  {
    // Static flag shared by all instances; cleared each Start so a best from an earlier run does
    // not refresh the label.
    a = 0;
    GetComponent<TextMesh>().text = string.Empty + PlayerPrefs.GetInt("high");
  }
  
  public virtual void Update()
  {
    if (PlayerPrefs.GetInt("high") < ScoreNew.t) 
    {
      a = 1;
      PlayerPrefs.SetInt("high", ScoreNew.t);
    }
    // Refresh only while paused, with ScoreNew.live at 1 and a new best set this run (a == 1), so
    // an unbeaten best never triggers a redraw.
    if (Time.timeScale == 0 && ScoreNew.live == 1 && a == 1) GetComponent<TextMesh>().text = string.Empty + PlayerPrefs.GetInt("high");
  }
  
  public virtual void Main()
  {
  }
}
