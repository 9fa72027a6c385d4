/*
 * Places the currently selected pet under the scene's "DogContainer" at its local origin. It also
 * emits a love-heart particle at the pet's spine bone at a fixed interval while CreateLoveParticle
 * is called each frame.
 */
using UnityEngine;


//AR場景Logic部分
public class ArgumentedRealityLogic : MonoBehaviour {


    private GameObject CurDog;                              //當前寵物物件（浮動）
    private GameObject DogContainer;                        //用來存放物件的地方
    private Transform LoveSourceBone;                       //愛心生成的骨架位置
    private Object Love_Particle;                           //愛心物件

    private float clp_timer;                                //愛心物件創造時間   

    //Singlton
    private static ArgumentedRealityLogic sInstance = null;
    /// <summary>
    /// Found lazily on first access and cached.
    /// </summary>
    public static ArgumentedRealityLogic instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(ArgumentedRealityLogic)) as ArgumentedRealityLogic;
            }
            return sInstance;
        }
    }

	// Use this for initialization
	void Start () {

        DogContainer = GameObject.Find("DogContainer");        

        //CurDog 初始化
        CurDog = newGameMain.instance.selectPetControl;
        CurDog.transform.parent = DogContainer.transform;
        CurDog.transform.localPosition = Vector3.zero;
	}

    //創造愛心計時
    public void CreateLoveParticle()
    {
        // Accumulates frame time. Each time it passes LOVE_CREATE_TIME it resets and spawns one
        // effect, loading the resource and finding the bone only once, then destroying the
        // instance after five seconds.
        clp_timer += Time.deltaTime;
        if (clp_timer > DogsGameDefines.LOVE_CREATE_TIME)
        {
            clp_timer = 0;
            if (Love_Particle == null)
            {
                Love_Particle = Resources.Load("01_Particles/Standard Assets/normal/love");
            }
            ParticleSystem Love_PSys = ((GameObject)Instantiate(Love_Particle)).GetComponent<ParticleSystem>();

            if (LoveSourceBone == null)
            {
                LoveSourceBone = HelperTool.FindBone(newGameMain.instance.selectPetModel, "Bip01 Spine2");
            }

            // Set transfrom
            Love_PSys.transform.position = LoveSourceBone.transform.position;

            Love_PSys.Clear();
            Love_PSys.Play();

            Destroy(Love_PSys.gameObject, 5.0f);
        }
    }
	
}
