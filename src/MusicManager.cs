/*
 * Switches between a main theme and a per-room theme played on two AudioSources of this object:
 * rooms request their theme while the player is inside, and Update returns to the main theme once
 * the player leaves the current room.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour
{
    public AudioClip ingameMainTheme;

    private AudioSource ingameAudioSource;
    private AudioSource roomAudioSource;

    private Room currentRoom;

    void Start() {
        // Needs at least two AudioSources; the first plays the main theme and the second plays
        // room themes.
        AudioSource[] list = GetComponents<AudioSource>();

        ingameAudioSource = list[0];
        roomAudioSource = list[1];
        ingameAudioSource.clip = ingameMainTheme;

        resumeIngameMainTheme();
    }

    void Update() {
        if (currentRoom != null && !currentRoom.containsPlayer()) {
            exitRoom();
        }
    }

    private void resumeIngameMainTheme () {
        ingameAudioSource.Play();

        if (roomAudioSource.isPlaying) {
            roomAudioSource.Pause();
        }
    }

    public void startRoomTheme (Room room) {
        // Rooms call this every frame while the player is inside, so the room clip restarts only
        // when the room changes.
        if (currentRoom != room) {
            currentRoom = room;

            ingameAudioSource.Pause();

            roomAudioSource.clip = room.roomTheme;
            roomAudioSource.Play();
        }
    }

    public void exitRoom () {
        resumeIngameMainTheme();
        roomAudioSource.Stop();
        currentRoom = null;
    }
}
