/*
 * Wraps an editable Word package held in memory, finds its content controls through a composed
 * factory and writes the package back to disk. Load reads the whole file into a MemoryStream and
 * opens the package for editing, so the file on disk changes only when Save runs. The constructor
 * composes the factory, then has it scan the body, the first header, the first footer and the
 * comments part, passing this instance. Add, Delete and Remove keep the shared control list in
 * step with the XML, and Controls exposes that list. Dispose releases the package, the stream and
 * the container.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using DocumentFormat.OpenXml.Packaging;
using FxWord = Lannetra.Components.OfficeExport.Word.FxWord;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Diagnostics.CodeAnalysis;

namespace Lannetra.Components.OfficeExport.Word
{
	public sealed class Document : IDisposable
	{
		private readonly WordprocessingDocument _document;
		private readonly MemoryStream _stream;
		private readonly ControlCollection _controlCollection;
		private readonly String _fileName;

		private CompositionContainer Container;
		
		private bool _disposed;
		private readonly List<Control> _controls = new List<Control>();

		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The Container takes care of releasing the catalog")]
		private void Initialize()
		{
			// The factory's imports are filled here from parts found in this assembly, so this
			// must run before the constructor uses ControlFactory.
			this.ControlFactory = new ControlFactory();
			var catalog = new AssemblyCatalog(Assembly.GetExecutingAssembly());
			this.Container = new CompositionContainer(catalog);
			this.Container.ComposeParts(this.ControlFactory);
		}

		private Document(MemoryStream stream, WordprocessingDocument document, string fileName)
		{
			FxWord.Check.IsNotNull(document, "document");
			FxWord.Check.IsNotNull(stream, "stream");
			
			_document = document;
			_fileName = fileName;
			_stream = stream;

			Initialize();

			ControlFactory.CreateChildContentControls(this, _document.MainDocumentPart.Document, null);
			
			// Only the first header part and the first footer part are scanned; any further ones
			// are not.
			if (_document.MainDocumentPart.HeaderParts.Any())
			{
				ControlFactory.CreateChildContentControls(this, _document.MainDocumentPart.HeaderParts.First().Header, null);
			}

			if (_document.MainDocumentPart.FooterParts.Any())
			{
				ControlFactory.CreateChildContentControls(this, _document.MainDocumentPart.FooterParts.First().Footer, null);
			}

			if (_document.MainDocumentPart.WordprocessingCommentsPart != null)
			{
				ControlFactory.CreateChildContentControls(this, _document.MainDocumentPart.WordprocessingCommentsPart.Comments, null);
			}

			// Built after the scans so the collection starts over the filled list.
			_controlCollection = new ControlCollection(_controls);
		}

		internal ControlFactory ControlFactory { get; private set; }

		public ControlCollection Controls
		{
			get
			{
				// Reassigned on each read so the collection always points at the live list.
				_controlCollection.InternalList = _controls;
				return _controlCollection;
			}
		}

		internal WordprocessingDocument InternalDocument
		{
			get
			{
				CheckIfObjectIsDisposed();
				return _document;
			}
		}

        internal void Add(Control control)
        {
            CheckIfObjectIsDisposed();
            FxWord.Check.IsNotNull(control, "control");
            _controls.Add(control);
        }

		internal void Delete(Control control)
		{
			CheckIfObjectIsDisposed();
            FxWord.Check.IsNotNull(control, "control");
            // Unlike Remove, this drops the control together with everything inside it.
            control.XmlElement.Remove();
			_controls.Remove(control);
		}

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The Document class takes care of disposing the object.")]
        public static Document Load(string fileName)
        {
            //http://social.msdn.microsoft.com/Forums/en-US/8240cca7-19e2-45ce-997f-b0492e9ac6f7/readonly-memorystream-and-wordprocessingdocument?forum=oxmlsdk
            byte[] explorerFile = File.ReadAllBytes(fileName);
            // Writing into an expandable stream, rather than wrapping the byte array, lets the
            // package grow when it is edited.
            MemoryStream stream = new MemoryStream();
            stream.Write(explorerFile, 0, explorerFile.Length);
            WordprocessingDocument document = WordprocessingDocument.Open(stream, true);
            return new Document(stream, document, fileName);
        }

	    internal void Remove(Control control)
		{
			CheckIfObjectIsDisposed();
			// Remove unwraps the control and keeps its content: with block content, every child is
			// cloned in order before the control, so a control holding two paragraphs leaves those
			// two paragraphs where it stood.
			var sdt = control.XmlElement.Descendants<SdtContentBlock>().FirstOrDefault();
	        if (sdt != null)
	        {
                foreach (var child in sdt.ChildElements)
                {
                    control.XmlElement.Parent.InsertBefore(child.CloneNode(true), control.XmlElement);
                }
                control.XmlElement.Remove();
	        }
	        else
	        {
	            // Without block content, only the last child is cloned in front of the control,
	            // followed by a Break when LineBreak is set.
	            control.XmlElement.Parent.InsertBefore(control.XmlElement.LastChild.CloneNode(true), control.XmlElement);
                if (control.LineBreak)
                {
                    control.XmlElement.Parent.InsertBefore(new Break(), control.XmlElement);
                }
                control.XmlElement.Remove();

            }
			_controls.Remove(control);
		}
		
		public void Save()
		{
            Save(null);
        }

        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public void Save(string fileName, DocumentType? type = null)
        {
			CheckIfObjectIsDisposed();
            
            // Flushes the main part's XML into the package stream before its bytes are copied out.
            _document.MainDocumentPart.Document.Save();
            
            if (fileName == null)
            {
                fileName = _fileName;
            }

            // Deleting first means no old bytes are left behind when the new package is shorter
            // than the old file.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            using (FileStream output = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                _stream.WriteTo(output);
            }

		    if (type.HasValue)
		    {
		        // The conversion reopens the written file, so the in-memory package keeps its
		        // original type.
		        using (WordprocessingDocument doc = WordprocessingDocument.Open(fileName, true))
		        {
                    // The cast converts by the enum's underlying numeric value.
                    doc.ChangeDocumentType((WordprocessingDocumentType)type.Value);
                    doc.MainDocumentPart.Document.Save();
                }
		    }
		}

		private void CheckIfObjectIsDisposed()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(GetType().ToString());
			}
		}

		private void Dispose(bool disposing)
		{
			// The flag is set whether or not managed objects were released, so any later call that
			// checks it throws ObjectDisposedException.
			if (!_disposed)
			{
				if (disposing)
				{
					if (this._document != null)
					{
						this._document.Dispose();
					}
					
					if (_stream != null)
					{
						_stream.Dispose();
					}

					if (Container != null)
					{
						Container.Dispose();
					}
				}

				_disposed = true;
			}
		}

		~Document()
		{
			// Called with false, so the finalizer touches no managed objects.
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
