/*
 * Forwards Unity's Awake, Start, Update and OnDestroy callbacks to protected virtual hooks with
 * empty bodies, so subclasses override the hooks instead of the Unity message methods.
 */
using UnityEngine;
using System.Security.Cryptography;
using MyGUI.CommonDlg;

namespace AppLogic
{
	public class AppSceneBase :MonoBehaviour
	{
		void Awake() {
			OnAwake ();
		}

		// Use this for initialization
		void Start () {
			OnStart ();	
		}

		// Update is called once per frame
		void Update () {	
			OnUpdate ();
		}

		void OnDestroy()
		{
			OnDestroy_SubClass ();
		}
		protected virtual void OnAwake() {

		}
		protected virtual void OnStart(){

		}

		protected virtual void OnUpdate() {

		}

		protected virtual void OnDestroy_SubClass() {

		}
	}


}
