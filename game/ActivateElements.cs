/*
 * Reveals four assigned objects in a staggered sequence once the component starts: Element1 at one
 * second, Element2 at 1.7, Element4 at 2.2 and Element3 last at 2.5.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class ActivateElements : MonoBehaviour
{
	public GameObject Element1;
	public GameObject Element2;
	public GameObject Element3;
	public GameObject Element4;
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(1);
		Element1.SetActive(Element1);
		yield return new WaitForSeconds(0.7f);
		Element2.SetActive(Element2);
		yield return new WaitForSeconds(0.5f);
		Element4.SetActive(Element4);
		yield return new WaitForSeconds(0.3f);
		Element3.SetActive(Element3);
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
