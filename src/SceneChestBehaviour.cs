/*
 * Drops a chest into the GUI camera's view and opens it when asked. Start parents the chest to the
 * EZGUI camera at local height 500 and hides the cue text. Update lowers it until the height
 * reaches zero, then plays the sound and shows the cue. Once UIHouse raises IsPlayAnimForBox, the
 * "chest" animation and particles start once, and after one second ExitDiscover is called.
 */
using UnityEngine;

public class SceneChestBehaviour : MonoBehaviour {
    private UnityEngine.Transform ReTrans;
    private float mHeight;
    private float mTime;
    private Vector3 vec;
    private bool isOnGround;
    private bool mPlayAnim;
    private float AnimTime;

    private SpriteText mCue;
    private ParticleSystem mParticle;
    private AudioSource mAudio;
    private Transform DiscovercueBG; 
	// Use this for initialization
	void Start () {
        ReTrans = gameObject.transform;
        ReTrans.parent = GameObject.Find("EZGUI_Camera").transform;
        mHeight = 500;
        ReTrans.localPosition = new Vector3(38, mHeight, 216);
        ReTrans.localRotation = Quaternion.Euler(350,310,20);
        ReTrans.localScale=new Vector3(30,30,30);
        gameObject.animation.Stop();
        DiscovercueBG = HelperTool.FindChildTransform(gameObject, "DiscovercueBG");
        mCue = HelperTool.FindChildTransform(gameObject, "Discovercue").GetComponent<SpriteText>();
        mCue.Text = DogsGameDefines.DISCOVER_NOTE;
        mCue.Hide(true);
        mParticle = HelperTool.FindChildTransform(gameObject, "Particle System").GetComponent<ParticleSystem>();

        mAudio = gameObject.GetComponent<AudioSource>();
 
        mParticle.Stop();
        
	}
	
	// Update is called once per frame
	void Update () {
        
        if (!isOnGround)
        {
            vec = ReTrans.localPosition;
            if (mHeight>0)
            {
                mTime+=Time.deltaTime;
                // Each frame removes 100 times the square of the total fall time, so the drop
                // speeds up; at 0.5 s one frame removes 25 units. The height is not clamped and
                // ends wherever the last step left it, at or below zero.
                mHeight = mHeight-100*mTime*mTime;;
                vec.y = mHeight;
                ReTrans.localPosition = vec;

            }
            else
            {
                mAudio.Play();
                mCue.Hide(false);
                DiscovercueBG.localScale= new Vector3(1f,1f,1f);
                vec.y = mHeight;
                ReTrans.localPosition = vec;
                isOnGround = true;
            }
        }
        if (UIHouse.instance.IsPlayAnimForBox&&!mPlayAnim)
        {
            mPlayAnim = true;
            gameObject.animation.Play("chest");
            mParticle.Play();
        }
        if (mPlayAnim)
        {
            AnimTime += Time.deltaTime;
            // AnimTime keeps growing, so ExitDiscover is called on every frame after the first
            // second for as long as this object exists.
            if (AnimTime > 1f)
            {
                UIHouse.instance.ExitDiscover();
            }
        }
	}
}
