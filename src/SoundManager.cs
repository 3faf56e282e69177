/*
 * Keeps the game's audio clips in two arrays in one shared instance that is created on first use:
 * one for gameplay sounds and one for UI sounds. LoadMusic and LoadUIMusic fill their arrays from
 * Resources, each at fixed indexes, so callers play a sound by its slot number. DesMusic and
 * DesUIMusic clear the slots but keep the arrays. Each clear method needs its load method to have
 * run first, since an array stays null until it is loaded.
 */
using UnityEngine;

public class SoundManager {

    /// <summary>
    /// Created by the first GetInstance call. It is a plain class, not a component, so it lives
    /// apart from any scene object.
    /// </summary>
    private static SoundManager _instance;

    /// <summary>
    /// Both arrays stay null until their load method runs. The setters let outside code replace
    /// them outright.
    /// </summary>
    private AudioClip[] clips;
    private AudioClip[] uiClips;

	public SoundManager()
    {
	}

    /// <summary>
    /// Without locking, the lazy creation here is only sound when called from a single thread, such
    /// as Unity's main thread.
    /// </summary>
    public static SoundManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = new SoundManager();
        }
        return _instance;
    }

    public AudioClip[] Clips
    {
        get { return clips; }
        set { clips = value; }
    }


    // 加载音源文件
    public void LoadMusic()
    {
        // Makes a new 34-slot array on every call, replacing the earlier one. Resources.Load gives
        // null for a path it cannot find, and that slot is then left null.
        clips = new AudioClip[34];
        //GameScene
        clips[0] = (AudioClip)Resources.Load("Music/back/GameBack1");
        clips[1] = (AudioClip)Resources.Load("Music/back/GameBack2");
        clips[2] = (AudioClip)Resources.Load("Music/back/GameBack3");
        clips[3] = (AudioClip)Resources.Load("Music/back/GameBack4");
        clips[4] = (AudioClip)Resources.Load("Music/back/GameBackBoss");
        clips[5] = (AudioClip)Resources.Load("Music/else/1_tanhuang");
        clips[6] = (AudioClip)Resources.Load("Music/else/2_stop");
        clips[7] = (AudioClip)Resources.Load("Music/else/3_die");
        clips[8] = (AudioClip)Resources.Load("Music/else/5_finishTask");
        clips[9] = (AudioClip)Resources.Load("Music/else/攻击BOSS音效");
        clips[10] = (AudioClip)Resources.Load("Music/else/灯笼落地");
        clips[11] = (AudioClip)Resources.Load("Music/else/12_eatCoin");
        clips[12] = (AudioClip)Resources.Load("Music/else/18_zhadan");
        clips[13] = (AudioClip)Resources.Load("Music/else/攻击BOSS音效");
        clips[14] = (AudioClip)Resources.Load("Music/else/10_flyBegin");
        clips[15] = (AudioClip)Resources.Load("Music/else/11_flygold");
        clips[16] = (AudioClip)Resources.Load("Music/else/16_moveSelect");
        clips[17] = (AudioClip)Resources.Load("Music/else/17_clickBtn");
        clips[18] = (AudioClip)Resources.Load("Music/else/飞弹提示音");
        clips[19] = (AudioClip)Resources.Load("Music/else/22_stra");
        clips[20] = (AudioClip)Resources.Load("Music/back/readyGo");
        clips[21] = (AudioClip)Resources.Load("Music/else/sound_jump00");
        clips[22] = (AudioClip)Resources.Load("Music/else/sound_jump01");
        clips[23] = (AudioClip)Resources.Load("Music/else/sound_jump10");
        clips[24] = (AudioClip)Resources.Load("Music/else/sound_jump11");
        clips[25] = (AudioClip)Resources.Load("Music/else/sound_jump12");
        clips[26] = (AudioClip)Resources.Load("Music/else/sound_jump20");
        clips[27] = (AudioClip)Resources.Load("Music/else/sound_jump21");
        clips[28] = (AudioClip)Resources.Load("Music/else/sound_jump22");
        clips[29] = (AudioClip)Resources.Load("Music/else/sound_jump30");
        clips[30] = (AudioClip)Resources.Load("Music/else/sound_jump31");
        clips[31] = (AudioClip)Resources.Load("Music/else/sound_jump32");
        clips[32] = (AudioClip)Resources.Load("Music/else/sound_jump33");
        clips[33] = (AudioClip)Resources.Load("Music/else/爆炸音");
    }

    public void DesMusic()
    {
        // Clears the slots so the clips are no longer held here, but keeps the array and its
        // length. It throws if LoadMusic has never run, because clips is then null.
        for (int i = 0; i < clips.Length; ++i)
        {
            clips[i] = null;
        }
    }

    
    public AudioClip[] UIClips
    {
        get { return uiClips; }
        set { uiClips = value; }
    }
    /// <summary>
    /// UI上的声音
    /// </summary>
    public void LoadUIMusic()
    {
        // A separate 9-slot array for UI sounds. Indexes 6 and 7 load the same paths as gameplay
        // slots 16 and 17, so either array can play those two sounds.
        uiClips = new AudioClip[9];
        uiClips[0] = (AudioClip)Resources.Load("Music/back/UIback");
        uiClips[1] = (AudioClip)Resources.Load("Music/else/9_levelUp");
        uiClips[2] = (AudioClip)Resources.Load("Music/else/15_win");
        uiClips[3] = (AudioClip)Resources.Load("Music/else/4_lose");
        uiClips[4] = (AudioClip)Resources.Load("Music/else/物品获得提示音");
        uiClips[5] = (AudioClip)Resources.Load("Music/else/sound_niudanji");
        uiClips[6] = (AudioClip)Resources.Load("Music/else/16_moveSelect");
        uiClips[7] = (AudioClip)Resources.Load("Music/else/17_clickBtn");
        uiClips[8] = (AudioClip)Resources.Load("Music/else/道具购买音效");
    }
    public void DesUIMusic()
    {
        // Like DesMusic, it clears the slots without dropping the array. It needs LoadUIMusic to
        // have run first.
        for (int i = 0; i < uiClips.Length; ++i)
        {
            uiClips[i] = null;
        }
    }
}
