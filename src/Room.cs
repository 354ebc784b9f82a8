/*
 * Checks each frame whether the player's collider touches this room's box collider: while inside,
 * the Foreground child is hidden and the room's theme is requested from the music manager;
 * outside, the foreground is shown again.
 */
using System;
using System.Linq;
using UnityEngine;

public class Room : MonoBehaviour
{
    public AudioClip roomTheme;
    private BoxCollider2D roomCollider;
    private PlayerMoveScript player;
    private MusicManager musicManager;
    private GameObject foreground;

    private void Start () {
        roomCollider = GetComponent<BoxCollider2D>();
        player = FindObjectOfType<PlayerMoveScript>();
        musicManager = FindObjectOfType<MusicManager>();
        // Takes the first transform named Foreground, searching this object and its children;
        // First throws if there is none.
        foreground = GetComponentsInChildren<Transform>().Where(o => o.name.Equals("Foreground")).First().gameObject;
    }

    private void Update () {
        bool containsPlayer = this.containsPlayer();

        // Checking activeSelf first means SetActive runs only when the player's presence has
        // changed.
        if (containsPlayer && foreground.activeSelf) {
            foreground.SetActive(false);
        } else if (!containsPlayer && !foreground.activeSelf) {
            foreground.SetActive(true);
        }

        if (roomTheme != null && containsPlayer) {
            musicManager.startRoomTheme(this);
        }
    }

    public bool containsPlayer () {
        return roomCollider.IsTouching(player.getCollider());
    }

    public void stopCustomMusic () {
        changeMusicTheme(null);
    }

    public void changeMusicTheme (AudioClip newAudioClip) {
        // Exiting first clears the manager's current room, so startRoomTheme passes its change
        // check and plays the new clip.
        musicManager.exitRoom();
        roomTheme = newAudioClip;
        musicManager.startRoomTheme(this);
    }
}
