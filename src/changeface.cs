/*
 * Holds an Inspector-assigned array of face sprites; nothing here reads it.
 */
using UnityEngine;
using DG.Tweening;

public class changeface : MonoBehaviour
{
	public Sprite[] Face;


	void Start()
	{
		
	}


	void Update()
	{
		
	}
}
