/*
 * Runs the main menu: the object spins slowly, and a centered Play button plays a click through a
 * temporary audio object, then loads the Game scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DecalSystem;

public class MainMenu : MonoBehaviour
{
    private void Start() {
        Cursor.visible = true;
    }

    private void Update() {
        // Turns 17 degrees per second about the local forward axis, whatever the frame rate.
        transform.Rotate(Vector3.forward, 17f * Time.deltaTime);
    }

    private void OnGUI() {
        float buttonScale = 127;

        // A 127-pixel square, centered horizontally, with its top 292 pixels above the screen
        // bottom (127 × 2.3).
        if(GUI.Button(new Rect((Screen.width / 2f) - (buttonScale / 2f), Screen.height - (buttonScale * 2.3f),
            buttonScale, buttonScale), "Play", new GUIStyle("Button"))) {
                PlayButtonFx(DecalManager.Instance.Sounds[112], 1f);
                SceneManager.LoadScene("Game");
        }
    }

    private void PlayButtonFx(AudioClip clip, float vol) {
        GameObject tempAS = new GameObject("tempAS");
        AudioSource source = tempAS.AddComponent<AudioSource>();
        source.PlayOneShot(clip, DecalManager.Instance.SoundVolume * vol);
        // Kept through the scene load that follows the click, so the sound is not cut off.
        DontDestroyOnLoad(tempAS);
        // The object is destroyed two seconds after creation, so any longer clip is cut off.
        Destroy(tempAS, 2f);
    }
}
