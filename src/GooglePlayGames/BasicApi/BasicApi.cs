/*
 * Declares callbacks for a received multiplayer invitation with an auto-accept flag, and for
 * transforming bytes under an encrypt flag.
 */
#region

using UnityEngine;

#endregion

namespace GooglePlayGames.BasicApi
{
	public delegate  void InvitationReceivedDelegate(GooglePlayGames.BasicApi.Multiplayer.Invitation invitation,
	                                                     bool shouldAutoAccept);
	public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
