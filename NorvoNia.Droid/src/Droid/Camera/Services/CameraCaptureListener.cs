/*
 * Drives still capture from Camera2 results and saves images delivered by an ImageReader, working
 * on a CameraFragment's shared state. Each partial and final capture result records ISO and focal
 * length into the fragment's camera metadata, then advances the fragment's mState through focus
 * lock, exposure precapture and picture-taken steps. When those steps conclude it calls
 * CaptureStillPicture, and the resulting frame arrives in OnImageAvailable, which saves it and
 * clears CapturingStill.
 */
using Android.Graphics;
using Android.Hardware.Camera2;
using Android.Media;
using NorvoNia.Droid.Camera.Extensions;
using NorvoNia.Droid.Camera.Views;
using NorvoNia.Forms.Content.Camera.Controls;
using NorvoNia.Forms.Content.Camera.Models;
using NorvoNia.Specials;
using Java.Lang;
using Java.Text;
using Java.Util;
using View = Android.Views.View;
using File = Java.IO.File;
using JavaExp = Java.Lang.Exception;
using IOException = Java.IO.IOException;
using Point = System.Drawing.Point;

namespace NorvoNia.Droid.Camera.Services
{
    // Camera2.CameraCaptureSession.CaptureCallback
    // https://developer.android.com/reference/android/hardware/camera2/CameraCaptureSession.CaptureCallback
    public class CameraCaptureListener : global::Android.Hardware.Camera2.CameraCaptureSession.CaptureCallback, ImageReader.IOnImageAvailableListener
    {
        private readonly CameraFragment owner;

        public CameraCaptureListener(CameraFragment owner)
        {
            if (owner == null)
                throw new global::System.ArgumentNullException("owner");

            this.owner = owner;
        }

        /// <summary>
        /// Stores sensor metadata, then runs one step of the capture state machine per result; keys
        /// may be absent, hence the null checks.
        /// </summary>
        private void Process(CaptureResult result)
        {
            var iso = result.Get(CaptureResult.SensorSensitivity);
            if (iso != null)
                owner.Camera.Meta.ISO = (int)iso;
            var focalLength = result.Get(CaptureResult.LensFocalLength);
            if (focalLength != null)
                owner.Camera.Meta.FocalLength = (float)focalLength;
      
            // StatePictureTaken has no case, so once it is set, later results only update metadata
            // and cannot trigger a second capture.
            switch (owner.mState)
            {
                case CameraFragment.StatePreview:
                {
                    // We have nothing to do when the camera preview is working normally.
                    break;
                }
                case CameraFragment.StateWaitingLock:
                {
                    // Marks a still capture in progress; OnImageAvailable clears it.
                    owner.CapturingStill = true;
                    var afState = (Integer)result.Get(CaptureResult.ControlAfState);
                    // With no autofocus state reported, the picture is taken at once.
                    if (afState == null)
                    {
                        owner.mState = CameraFragment.StatePictureTaken;
                        owner.CaptureStillPicture();
                    }
                    else if (((int)ControlAFState.FocusedLocked == ((Number)afState).IntValue()) ||
                        ((int)ControlAFState.NotFocusedLocked == ((Number)afState).IntValue()))
                    {
                        // Focus is locked, successfully or not; capture only if exposure has
                        // converged or is unreported, otherwise start precapture metering first.
                        // While focus is still searching nothing happens and the next result is
                        // checked.
                        Integer aeState = (Integer)result.Get(CaptureResult.ControlAeState);
                        if (aeState == null ||
                            ((Number)aeState).IntValue() == ((int)ControlAEState.Converged))
                        {
                            owner.mState = CameraFragment.StatePictureTaken;
                            owner.CaptureStillPicture();
                        }
                        else
                        {
                            owner.RunPrecaptureSequence();
                        }
                    }
                    break;
                }
                case CameraFragment.StateWaitingPrecapture:
                {
                    // CONTROL_AE_STATE can be null on some devices
                    Integer aeState = (Integer)result.Get(CaptureResult.ControlAeState);
                    // Waits until auto-exposure reports precapture or flash required, then moves
                    // on to wait for it to leave precapture.
                    if (aeState == null ||
                        ((Number)aeState).IntValue() == ((int)ControlAEState.Precapture) ||
                        ((Number)aeState).IntValue() == ((int)ControlAEState.FlashRequired))
                    {
                        owner.mState = CameraFragment.StateWaitingNonprecapture;
                    }
                    break;
                }
                case CameraFragment.StateWaitingNonprecapture:
                {
                    // CONTROL_AE_STATE can be null on some devices
                    Integer aeState = (Integer)result.Get(CaptureResult.ControlAeState);
                    // Any exposure state other than precapture means metering has finished, so the
                    // picture is taken.
                    if (aeState == null || ((Number)aeState).IntValue() != ((int)ControlAEState.Precapture))
                    {
                        owner.mState = CameraFragment.StatePictureTaken;
                        owner.CaptureStillPicture();
                    }
                    break;
                }
            }
        }
        
        public override void OnCaptureCompleted(CameraCaptureSession session, CaptureRequest request, TotalCaptureResult result)
        {
            Process(result);
        }

        /// <summary>
        /// Partial results let the state advance before the full result arrives.
        /// </summary>
        public override void OnCaptureProgressed(CameraCaptureSession session, CaptureRequest request, CaptureResult partialResult)
        {
            Process(partialResult);
        }

        public void OnImageAvailable(ImageReader? reader)
        {
            Image image = null;
            try
            {
                image = reader.AcquireNextImage();
                if (image != null)
                {
                    var result = owner.SaveImageFromYUV(image);
                }
            }  
            catch (JavaExp ex)
            {
                System.Console.WriteLine(ex.Message);
                // On a Java exception the user sees an error toast, and for data captures the
                // CapturedImage callback is given null so it still gets an answer.
                owner.ShowToast(Forms.Common.ResX.ResStrings.Error);
                if (owner.CaptureLocation == CaptureLocationType.ToData)
                {
                    owner.CapturedImage?.Invoke(null);
                }
            }
            finally
            {
                // Closing returns the image buffer to the reader, which holds a limited number of
                // images; CapturingStill is reset whether saving worked or not.
                if (image != null)
                    image.Close();
                owner.CapturingStill = false;
            }
        }
    }
}
