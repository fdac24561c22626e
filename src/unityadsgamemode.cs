using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

/// <summary>
/// Shows the refill video on "unityads". Whatever the video's result, the ride goes on afterwards:
/// playrefillvideo restarts the bike and playrefillvideo2 goes back to the garage.
/// </summary>
public class unityadsgamemode : MonoBehaviour {

	public void playrefillvideo () {
		Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = restartafter });
	}

	public void playrefillvideo2 () {
		Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = garageafter });
	}

	void restartafter (ShowResult result) {
		Time.timeScale = 1f;
		GameObject.Find("bikespawn").GetComponent<bikespawn>().restartmopo();
	}

	void garageafter (ShowResult result) {
		Time.timeScale = 1f;
		SceneManager.LoadScene(0);
	}
}
