/*
 * Entity holding one message as bytes, keyed by Id, with RowVersion marked for optimistic
 * concurrency checks on update.
 */
using System;
using System.ServiceModel.DomainServices.Server;
using System.ComponentModel.DataAnnotations;

namespace DevExpress.XtraReports.LightSwitch.Server.Entities {
    public class MessageEnvelope {
        [Key]
        public int Id { get; set; }
        [System.ComponentModel.DataAnnotations.ConcurrencyCheck]
        public int RowVersion { get; set; }
        public Byte[] Message { get; set; }
    }
}
