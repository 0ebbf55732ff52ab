using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalroZo.Sdk;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Exporters;




namespace DatDump
{

        /// <summary>
        /// Gets the sound files from 'Sound' dat files.
        /// </summary>
    internal class SoundCollection : ISoundExporter
    {
        /// <summary>
        /// Three dat files are read: one for sound info records and two for sound data, the second
        /// checked only as a fallback.
        /// </summary>
        IDatFile infoDat;
        IDatFile soundDat;
        IDatFile extraSoundDat;
        Dictionary<uint, IDatFileInfo> soundInfoFiles;

        /// <summary>
        /// Create a sound collection from a dat directory.
        /// </summary>
        /// <param name="datDirectory">The dat directory containing sound files.</param>
        /// <example>Loading from a Dat file contains sounds:
        ///     <code>
        ///     string datDirectory = @"C:\Games\GameClient\dat";
        ///     SoundCollection soundCollection = new SoundCollection(datDirectory);
        ///     // do stuff
        /// </code></example>
        public SoundCollection(string datDirectory)
        {
            this.infoDat = 켐.콍(System.IO.Path.Combine(datDirectory, f.bs.콠켹()));
            this.soundDat = 켐.콍(System.IO.Path.Combine(datDirectory, f.bs.콝콬()));
            this.extraSoundDat = 켐.콍(System.IO.Path.Combine(datDirectory, f.bs.콝켢()));
            soundInfoFiles = new Dictionary<uint, IDatFileInfo>();
            foreach (var fi in this.infoDat.FileList)
            {
                // Only IDs whose top byte is 0x2A are indexed as sound info records.
                if ((fi.Id & 0xFF000000) == 0x2A000000)
                {
                    soundInfoFiles.Add(fi.Id, fi);
                }
            }
        }

        /// <summary>
        /// A read-only list of all of sound file ids that can be exported.
        /// </summary>
        public IReadOnlyCollection<uint> SoundFileIds => soundInfoFiles.Keys.ToList();

        
        /// <summary>
        /// Get the raw sound file bytes.
        /// </summary>
        /// <param name="fileId">The sound ID to retrieve.</param>
        /// <param name="fileExtension">The file extension of the file that is being returned.</param>
        /// <returns>The bytes representing the sound.</returns>
        /// <exception cref="ArgumentException">Throws this exception if the file ID isn't a type 0x2A file, or if the soundInfoId doesn't exist.</exception>
        public byte[]? GetSoundData(uint fileId, out string fileExtension)
        {
            // ORing with 0x20000000 lets callers pass either a full 0x2A ID or a 0x0A-style local
            // ID, because 0x0A | 0x20 = 0x2A. For example, 0x0A000123 becomes 0x2A000123.
            fileId = fileId | 0x20000000;
            fileExtension = null;
            if (!soundInfoFiles.ContainsKey(fileId))
            {
                throw new ArgumentException(f.bs.콝켋());
            }

            var fi = soundInfoFiles[fileId];

            var soundInfo = 켐.콍<SoundInfo>(infoDat, fi.Id)!;
            // The sound info must point at a nonzero ID whose top byte is 0x0A, or the call
            // throws.
            if (soundInfo == null || soundInfo.SoundDid == 0 || (soundInfo.SoundDid & 0xFF000000) != 0x0a000000)
            {
                throw new ArgumentException(f.bs.콝콙());
            }
            Sound? sound = null;
            // The main sound dat is searched first, then the extra one.
            if (soundDat.HasFile(soundInfo.SoundDid))
            {
                sound = 켐.콍<Sound>(soundDat, soundInfo.SoundDid);
            }
            else if (extraSoundDat.HasFile(soundInfo.SoundDid))
            {
                sound = 켐.콍<Sound>(extraSoundDat, soundInfo.SoundDid);
            }

            // A missing sound, missing data, or a size below one byte throws here instead of
            // returning null.
            if (sound == null || sound.SoundFile == null || sound.FileSize < 1)
            {
                throw new ArgumentException(f.bs.콝코());
            }
            // The default extension applies unless the info marks the sound as RIFF WAVE.
            fileExtension = f.bs.콝콈();
            if (soundInfo.SoundFileType == SoundFileType.RiffWave)
            {
                fileExtension = f.bs.콝켅();
            }
            return sound.SoundFile;
        }

        /// <summary>
        /// Export a sound to an output folder.
        /// </summary>
        /// <param name="fileId">The sound id to export.</param>
        /// <param name="outputFolder">The folder to export the sound to. It is created if it doesn't exist.</param>
        public void ExportById(uint fileId, string outputFolder)
        {
            if (!System.IO.Directory.Exists(outputFolder))
            {
                System.IO.Directory.CreateDirectory(outputFolder);
            }

            // Same ID widening as GetSoundData, but failures here print a message or return
            // quietly instead of throwing.
            var soundInfoId = fileId | 0x20000000;
            if (!soundInfoFiles.ContainsKey(soundInfoId))
            {
                Console.WriteLine($"{f.bs.콝켾()}{fileId}{f.bs.콝콅()}");
                return;
            }

            var fi = soundInfoFiles[soundInfoId];

            var soundInfo = 켐.콍<SoundInfo>(infoDat, fi.Id)!;
            if (soundInfo == null || soundInfo.SoundDid == 0 || (soundInfo.SoundDid & 0xFF000000) != 0x0a000000)
            {
                return;
            }
            // The main sound dat is searched first, then the extra one.
            Sound? sound = soundDat.HasFile(soundInfo.SoundDid) ? 켐.콍<Sound>(soundDat, soundInfo.SoundDid)
                : extraSoundDat.HasFile(soundInfo.SoundDid) ? 켐.콍<Sound>(extraSoundDat, soundInfo.SoundDid) : null;

            if (sound == null || sound.SoundFile == null || sound.FileSize < 1)
            {
                return;
            }
            var ext = f.bs.콝콈();
            if (soundInfo.SoundFileType == SoundFileType.RiffWave)
            {
                ext = f.bs.콝켅();
            }

            // The file is named after the low 24 bits of the sound ID. For example, 0x0A0001F4 is
            // written as "500" plus the extension.
            var localSoundId = soundInfo.SoundDid & 0x00FFFFFF;
            var soundIdStr = $"{localSoundId}";
            var filePath = System.IO.Path.Combine(outputFolder, soundIdStr + ext);
            File.WriteAllBytes(filePath, sound.SoundFile);
            Console.WriteLine($"{f.bs.콝콺()}{sound.FileSize}{f.bs.콝켕()}{filePath}");
        }

        /// <summary>
        /// Gets the file extension for a sound based on its corresponding sound info ID.
        /// </summary>
        /// <param name="soundInfoId">The sound info ID to use to get the file extension.</param>
        /// <returns>The file extension with a leading period, or null.</returns>
        public string? GetFileExtension(uint soundInfoId)
        {
            // fileId is not widened here, so callers must pass the full sound info ID.
            var soundInfo = 켐.콍<SoundInfo>(infoDat, soundInfoId);
            if (soundInfo == null || soundInfo.SoundDid == 0)
            {
                return null;
            }
            // Despite the method name, the result is the local ID followed by the extension, for
            // example "500" plus the extension.
            var ext = (soundInfo.SoundDid & 0x00FFFFFF).ToString();
            if (soundInfo.SoundFileType == SoundFileType.RiffWave)
            {
                ext = ext + f.bs.콝켅();
            }
            else
            {
                ext = ext + f.bs.콝콈();
            }
            return ext;
        }

        /// <summary>
        /// Gets an html audio element string with base64 encoded audio data.
        /// </summary>
        /// <param name="fileId">The sound info ID to use to get the html string.</param>
        /// <returns>The html encoded with base64 audio data, or null.</returns>
        public string? GetHtmlSource(uint fileId)
        {
            var soundInfo = 켐.콍<SoundInfo>(infoDat, fileId);
            if (soundInfo == null || soundInfo.SoundDid == 0)
            {
                return null;
            }

            // Like ExportById, the main sound dat is searched first, then the extra one.
            Sound? sound = soundDat.HasFile(soundInfo.SoundDid) ? 켐.콍<Sound>(soundDat, soundInfo.SoundDid)
                : extraSoundDat.HasFile(soundInfo.SoundDid) ? 켐.콍<Sound>(extraSoundDat, soundInfo.SoundDid) : null;


            if (sound == null || sound.SoundFile == null || sound.FileSize < 1)
            {
                return null;
            }
            var ext = f.bs.콝콑();
            if (soundInfo.SoundFileType == SoundFileType.RiffWave)
            {
                ext = ext + f.bs.콝켍();
            }
            else
            {
                ext = ext + f.bs.콝콷();
            }

            // The audio bytes are appended as base64 after the type-specific prefix.
            ext = ext + f.bs.콝콎() + Convert.ToBase64String(sound.SoundFile);

            return ext;
        }
    }
}
