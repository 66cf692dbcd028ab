/*
 * Lazily creates one shared CrossPlatformInterface, whose constructor picks the CrossPlatform
 * implementation for the running platform; callers reach it through
 * Instance.CrossPlatFormInstance.
 */
using UnityEngine;
public class CrossPlatformInterface
{
    private static CrossPlatformInterface instance = null;
    private CrossPlatform mCrossPlatForm;
    public CrossPlatform CrossPlatFormInstance
    {
        get { return mCrossPlatForm; }
    }
    public static CrossPlatformInterface Instance
    {
        get
        {
            // The first read of Instance builds the object, so the platform choice is made once
            // and then reused.
            if (instance == null)
            {
                instance = new CrossPlatformInterface();
            }
            return instance;
        }
    }

	public CrossPlatformInterface()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
	            mCrossPlatForm = new AndroidCrossPlatform();
	            break;
            case RuntimePlatform.IPhonePlayer:
                mCrossPlatForm = new IosCrossPlatform();
                break;
            case RuntimePlatform.WindowsWebPlayer:
            case RuntimePlatform.OSXWebPlayer:
                mCrossPlatForm = new WebplayerCrossPlatform();
                break;
		    // The Windows editor and player get the base class, the same result as the default
		    // case.
		    case RuntimePlatform.WindowsEditor:
		    case RuntimePlatform.WindowsPlayer:
			    mCrossPlatForm = new CrossPlatform();
			    break;
            default:
                mCrossPlatForm = new CrossPlatform();
                break;
        }
    }
}
