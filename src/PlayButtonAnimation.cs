using UnityEngine;
using UnityEngine.UI;

public class PlayButtonAnimation : MonoBehaviour
{
    //Refference to Object animation

    Animation m_buttonAnimation;

    //Setting the actual refference

    private void Start()
    {
        // Needs an Animation component on this object. Any Play call before Start has run, or
        // without that component, throws.
        m_buttonAnimation = gameObject.GetComponent<Animation>();
    }

    //Method to be called for animation

    public void PlayAnimation()
    {
        //Playing animation

        m_buttonAnimation.Play();
    }
    
    //Method for animation when the button is been pressed

    public void PlayAnimationDown()
    {
        // ButtonDown and ButtonUp must exist as clips on that Animation component.
        m_buttonAnimation.Play("ButtonDown");
    }

    //Method for animation when the button is not pressed

    public void PlayAnimationUp()
    {
        m_buttonAnimation.Play("ButtonUp");
    }


}
