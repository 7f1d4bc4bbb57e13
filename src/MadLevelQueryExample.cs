/*
 * Declares a MadText field and two upgrade counters; Start has an empty body.
 */
using UnityEngine;
using MadLevelManager;

public class MadLevelQueryExample : MonoBehaviour
{
  private MadText text;
	private float UpgradesAvailable;
  private float UpgradesUsed;


	void Start()
	{
	}


}
