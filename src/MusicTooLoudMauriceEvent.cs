/*
 * Switches the animation from head banging to flute playing, gives the linked room a new theme,
 * plays its own sound and finishes the event.
 */
using UnityEngine;

public class MusicTooLoudMauriceEvent : EventScript
{
    
        private Animator animator;
        public Room room;
        public AudioClip newAudioClip;
        private AudioSource audioSource;

        private void Start () {
            animator = GetComponent<Animator>();
            audioSource = GetComponent<AudioSource>();
        }

        public override void activate (PlayerMoveScript player) {
            animator.SetBool("doHeadBang", false);
            animator.SetBool("playFlute", true);

            // This exits and re-enters the room in the music manager, so the new clip starts
            // although the room is unchanged.
            room.changeMusicTheme(newAudioClip);
            audioSource.Play();

            finish();
        }
    
}
