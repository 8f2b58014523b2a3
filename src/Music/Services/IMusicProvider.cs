/*
 * Contract for music playback on a given AudioSource, with start and stop.
 */
using UnityEngine;

namespace Code.Gameplay.Music.Services
{
  public interface IMusicProvider
  {
    void SetAudioSource(AudioSource audioSource);

    void Play();

    void Stop();
  }
}
