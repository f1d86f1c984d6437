using UnityEngine;
using System;

[System.Serializable]
public class high : MonoBehaviour
{
  [NonSerialized]
  public static int newbest;
  
  public high()
  {
  }
  
  public virtual void Start()
  {
    // Static flag shared by all instances; cleared each Start so a best from an earlier run does
    // not refresh the label.
    newbest = 0;
    GetComponent<TextMesh>().text = string.Empty + PlayerPrefs.GetInt("high");
  }
  
  public virtual void Update()
  {
    if (PlayerPrefs.GetInt("high") < ScoreNew.points) 
    {
      newbest = 1;
      PlayerPrefs.SetInt("high", ScoreNew.points);
    }
    // Refresh only while paused, with ScoreNew.dead at 1 and a new best set this run
    // (newbest == 1), so an unbeaten best never triggers a redraw.
    if (Time.timeScale == 0 && ScoreNew.dead == 1 && newbest == 1) GetComponent<TextMesh>().text = string.Empty + PlayerPrefs.GetInt("high");
  }
  
  public virtual void Main()
  {
  }
}
