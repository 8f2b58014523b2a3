/*
 * Plays and stops one AudioSource; SetAudioSource must be called first, because Play and Stop use
 * the stored source directly.
 */
using UnityEngine;

namespace Code.Gameplay.Music.Services
{
  public class MusicProvider: IMusicProvider
  {
    private AudioSource _audioSource;

    public void SetAudioSource(AudioSource audioSource) =>
      _audioSource = audioSource;

    public void Play() =>
      _audioSource.Play();

    public void Stop() =>
      _audioSource.Stop();
  }
}
