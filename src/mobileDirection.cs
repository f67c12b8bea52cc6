/*
 * Draws an on-screen steering wheel that one finger can grab and turn. Update follows the grabbing
 * finger by id, adds its angular motion to a clamped tilt, and returns the tilt to zero once
 * released; OnGUI draws the texture rotated by that tilt, and _egim exposes it as a fraction of
 * the maximum.
 */
using UnityEngine;

public class mobileDirection : MonoBehaviour {

	public float maksimumDonusAcisi = 500.0f;
	private float direksiyonEbat = 256.0f;
	public Vector2 deltaPivot = Vector2.zero;
	public float direksiyonDuzelmeHizi = 200.0f;
	
	public Texture2D direksiyonTexture;
	
	public int RectX;
	public int RectY;
	
	private float direksiyonEgim;
	private bool direksiyonTutuluyor;
	private Rect direksiyonKonum;
	
	private Vector2 direksiyonMerkez;
	
	private float direksiyonEskiEgim;
	
	private int parmakId = -1;
	public static float _egim;
	
	public void Start ()
	{
		direksiyonEbat = Screen.width / 4;
		// RectX and RectY place the wheel centre in units where 256 equals the wheel size, Y from
		// the bottom; on a 1024-wide screen the size is 256, so RectX 200 gives a left edge of 72.
		direksiyonKonum = new Rect (RectX * direksiyonEbat / 256 - direksiyonEbat / 2,
		                            Screen.height - RectY * direksiyonEbat / 256 - direksiyonEbat / 2,
		                            direksiyonEbat,
		                            direksiyonEbat);
		direksiyonTutuluyor = false;
		// The centre is converted to bottom-up coordinates to match Touch.position, while the rect
		// stays in top-down GUI coordinates.
		direksiyonMerkez = new Vector2 (direksiyonKonum.x + direksiyonKonum.width * 0.5f, Screen.height - direksiyonKonum.y - direksiyonKonum.height * 0.5f);
		direksiyonEgim = 0;
	}
	
	public float EgimiAl ()
	{
		return direksiyonEgim / maksimumDonusAcisi;
	}
	
	
	public void Update ()
	{
		// Range -1 to 1, computed before this frame's input, so it reflects the previous frame's
		// tilt.
		_egim = direksiyonEgim / maksimumDonusAcisi;
		
		if (direksiyonTutuluyor) 
		{
			Vector2 pozisyon = new Vector2 ();
			foreach (Touch touch in Input.touches) 
			{
				if (touch.fingerId == parmakId) 
				{
					pozisyon = touch.position;
					if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
						direksiyonTutuluyor = false;
				}
			}
			float mesafe = Vector2.Distance (pozisyon, direksiyonMerkez);
			// Vector2.Angle is unsigned, so the finger's side of the centre sets the turn
			// direction; touches within 20 pixels of the centre are ignored.
			float yeniAci = Vector2.Angle (Vector2.up, pozisyon - direksiyonMerkez);
			if (mesafe > 20.0f)
			{
				if (pozisyon.x > direksiyonMerkez.x)
					direksiyonEgim -= (yeniAci - direksiyonEskiEgim);
				else
					direksiyonEgim += (yeniAci - direksiyonEskiEgim);
			}
			if (direksiyonEgim > maksimumDonusAcisi)
				direksiyonEgim = maksimumDonusAcisi;
			else if (direksiyonEgim < -maksimumDonusAcisi)
				direksiyonEgim = -maksimumDonusAcisi;
			direksiyonEskiEgim = yeniAci;
		} 
		else{
			foreach (Touch touch in Input.touches) {
				
				if (touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved)
				if (direksiyonKonum.Contains (new Vector2 (touch.position.x, Screen.height - touch.position.y))) 
				{
					direksiyonTutuluyor = true;
					direksiyonEskiEgim = Vector2.Angle (Vector2.up, touch.position - direksiyonMerkez);
					parmakId = touch.fingerId;
				}
			}
			if (!Mathf.Approximately (0, direksiyonEgim))
			{
				// At speed 200 and a 0.02 s frame the tilt moves 4 degrees toward zero; a
				// remaining tilt of 3 snaps to zero.
				float aci = direksiyonDuzelmeHizi * Time.deltaTime;
				if (Mathf.Abs (aci) > Mathf.Abs (direksiyonEgim))
					direksiyonEgim = 0;
				else if (direksiyonEgim > 0)
					direksiyonEgim -= aci;
				else
					direksiyonEgim += aci;
			}
		}
	}

	
	
	public void OnGUI ()
	{
		Matrix4x4 backup = GUI.matrix;
		// The matrix is restored after drawing so later GUI calls are not rotated.
		GUIUtility.RotateAroundPivot (-direksiyonEgim, direksiyonKonum.center + deltaPivot);
		GUI.DrawTexture (direksiyonKonum, direksiyonTexture);
		GUI.matrix = backup;
	}
}
