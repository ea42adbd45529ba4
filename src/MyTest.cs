/*
 * Test component that, on start, fetches a Singleton2 instance by name and writes a small XML tree
 * to localxml.xml under StreamingAssets. The tree has a root tag with two attributes, two child
 * tags, and a grandchild under the first child, all written as text from the root's ToString.
 */
using UnityEngine;
using System.Collections.Generic;
using CppMsg;
using System.IO;
using XMLParse;

public class MyTest : MonoBehaviour {


	// Use this for initialization
	void Start () {
		Singleton2.getInstance ("GetXML2");
		this.CreateLocalXML ();
	}

	// Update is called once per frame
	void Update () {
	}

	private void CreateLocalXML(){
		List<XMLAttribute> attbList = new List<XMLAttribute> ();
		XMLAttribute attb1 = new XMLAttribute ("attb1", "\"attbVal1\"");
		XMLAttribute attb2 = new XMLAttribute ("attb2", "\"attbVal2\"");
		attbList.Add (attb1);
		attbList.Add (attb2);
		XMLTag tag = new XMLTag ("tag-name", "tag content.", attbList);
		XMLTag insideTag1 = new XMLTag ("inside-name1", "inside content1.");
		XMLTag insideTag2 = new XMLTag ("inside-name2", "inside content2.");
		XMLTag insideTag11 = new XMLTag ("inside-nameb1", "inside contentb1.");
		tag.insert (insideTag1);
		tag.insert (insideTag2);
		insideTag1.insert (insideTag11);
		// Any existing file is deleted first, so each run replaces the file with a new tree.
		FileInfo t = new FileInfo(Application.streamingAssetsPath+"/localxml.xml"); 
		StreamWriter sw;
		print ("CreateXML " + t.FullName);
		if (!t.Exists) 
		{ 
			sw = t.CreateText(); 
		} 
		else 
		{ 
			t.Delete ();
			sw = t.CreateText(); 
		}
		print (tag.ToString());
		sw.Write(tag.ToString());
		sw.Close(); 
		Debug.Log("LocalXML File written."); 
	}
}
