/*
 * Carries two optional int32 values, a current contribution as field 1 and a maximum as field 2,
 * and converts them to and from the protocol buffers wire format. Presence flags set by the
 * setters decide which fields SerializedSize counts, WriteTo emits and MergeFrom restores. No
 * relation between the two values is enforced here.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class GCRefreshGangContribution : PacketDistributed {
    #region Fields
    public const int contributionFieldNumber = 1;
    private bool hasContribution;
    private int contribution_ = 0;
    public bool HasContribution {
      get { return hasContribution; }
    }
    public int Contribution {
      get { return contribution_; }
      set { SetContribution(value); }
    }
    /// <summary>
    /// Marks the field present for any value, including 0 and negatives.
    /// </summary>
    public void SetContribution(int value) {
      hasContribution = true;
      contribution_ = value;
    }
    
    public const int maxContributionFieldNumber = 2;
    private bool hasMaxContribution;
    private int maxContribution_ = 0;
    public bool HasMaxContribution {
      get { return hasMaxContribution; }
    }
    public int MaxContribution {
      get { return maxContribution_; }
      set { SetMaxContribution(value); }
    }
    public void SetMaxContribution(int value) {
      hasMaxContribution = true;
      maxContribution_ = value;
    }
    #endregion
    #region Methods
    #region Serialize
    /// <summary>
    /// Holds -1 until the first size computation, which stores the total here for reuse.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      size = 0;
      if (HasContribution) {
        // For example, Contribution 50 and MaxContribution 500 cost 2 and 3 bytes, 5 in all; with
        // only Contribution set, the total is 2.
        size += pb::CodedOutputStream.ComputeInt32Size(1, Contribution);
      }
      if (HasMaxContribution) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, MaxContribution);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      // Uses the same presence checks and order as SerializedSize, so the output length matches
      // the cached size.
      if (HasContribution) {
        output.WriteInt32(1, Contribution);
      }
      if (HasMaxContribution) {
        output.WriteInt32(2, MaxContribution);
      }
    }
    #endregion
    #region MergeDeserializations
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCRefreshGangContribution _this = (GCRefreshGangContribution)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
              break;
          }
          // Tag 8 is field 1 and tag 16 is field 2, both varints; a repeated tag overwrites the
          // previous value.
          case 8: {
            _this.Contribution = input.ReadInt32();
            break;
          }
          case 16: {
            _this.MaxContribution = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion
    
    /// <summary>
    /// Neither field is required.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
